namespace BusinessObjects.Enterprise.Properties.Internal {
    using System;
    using BusinessObjects.Enterprise.Lib.Properties;

    /// <summary>
    /// This class implements the SDK property bag. It has SDK-defined
    /// methods that provide access to SDK property data and set property
    /// information.
    /// </summary>
    public class SDKPropertyBag : PropertyBag, IProperties {
        public SDKPropertyBag() : base(s_factory) {
        }

        public IProperty Add(object id, object value, PropertyFlags flags) {
            IProperty result = (IProperty)addItem(id, value, (int)flags);
            return result;
        }

        // override base class to return a SDK type.
        public IProperty GetProperty(object id) {
            IProperty result = (IProperty)getItem(id);
            return result;
        }

        public IProperty this[object index] {
            get {
                IProperty result = this.GetProperty(index);
                return result;
            }
            set {
                SetProperty(index, value);
            }
        }

        /// <summary>
        /// Property type held by the SDK property bag.
        /// </summary>
        internal class SDKProperty : Property, IProperty, IComparable {
            public SDKProperty(int id, object value, PropertyFlags flags,
                PropertyBag container)
                : base(id, value, (int)flags, container) {
            }

            public SDKProperty(int id, object value, int flags, int type,
                PropertyBag container) : base(id, value, flags, type, container) {
            }

            public override bool Equals(object obj) {
                bool equal = ReferenceEquals(this, obj);
                return equal;
            }

            public PropertyFlags Flags {
                get {
                    PropertyFlags result = (PropertyFlags)base.Flags;
                    return result;
                }
                set {
                    base.Flags |= (int)value;
                }
            }

            public int CompareTo(Object o) {
                if (o == null) {
                    return 1;
                }
                if (o is SDKProperty) {
                    SDKProperty sdkp = (SDKProperty)o;

                    if (this == sdkp) {
                        return 0;
                    } else {
                        return base.CompareTo(sdkp);
                    }
                } else {
                    throw new InvalidCastException(
                        "com.crystaldecisions.sdk.properties.internal." +
                        "SDKPropertyBag$SDKProperty");
                }
            }

            public override int GetHashCode() {
                int result = base.GetHashCode();
                return result;
            }
        }

        /// <summary>
        /// Sets up the SDKProperty-building factory.
        /// </summary>
        static SDKPropertyBag() {
            s_factory = new AnonymousClassIPropertyFactory();
        }

        internal class AnonymousClassIPropertyFactory : IPropertyFactory {
            public Property makeProperty(
                int id,
                object value,
                int flags,
                PropertyBag container
            ) {
                Property result = new SDKProperty(id, value, (PropertyFlags)flags,
                    container);
                return result;
            }

            public virtual Property makeProperty(
                int id,
                object value,
                int flags,
                int type,
                PropertyBag container
            ) {
                Property result = new SDKPropertyBag.SDKProperty(
                    id,
                    value,
                    flags,
                    type,
                    container
                );
                return result;
            }

            public virtual PropertyBag makePropertyBag() {
                PropertyBag result = new SDKPropertyBag();
                return result;
            }
        }

        internal static IPropertyFactory s_factory;
    }
}
