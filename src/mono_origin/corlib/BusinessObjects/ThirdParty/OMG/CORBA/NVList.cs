/*
 * Abstract contract for a list of NamedValue entries: add them by flags, name or Any value, then
 * count, read or remove them by index.
 */
namespace BusinessObjects.ThirdParty.OMG.CORBA

{
    public abstract class NVList
    {
        public abstract int count();
        public abstract NamedValue add(int flags);
        public abstract NamedValue add_item(string item_name, int flags);
        public abstract NamedValue add_value(string item_name, Any val, int flags);
        public abstract NamedValue item(int index);
        public abstract void remove(int index);
    }
}
