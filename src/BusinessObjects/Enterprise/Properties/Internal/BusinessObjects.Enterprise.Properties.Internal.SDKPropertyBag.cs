/*
 * Implements a property bag whose items are created by a static factory handed to the base
 * PropertyBag, so the items it builds are SDKProperty instances. Add, GetProperty and the indexer
 * expose these items as IProperty through casts, which rely on the base returning items that
 * implement IProperty. The static constructor sets the factory before any bag is constructed.
 * Nested bags made by the factory are also SDKPropertyBag instances, so the same item type is used
 * at every level.
 */
namespace BusinessObjects.Enterprise.Properties.Internal {
    using System;
    using BusinessObjects.Enterprise.Lib.Properties;

    /// <summary>
    /// This class implements the SDK property bag. It has SDK-defined
    /// methods that provide access to SDK property data and set property
    /// information.
    /// </summary>
    public class SDKPropertyBag : PropertyBag, IProperties {
        /// <summary>
        /// C# runs the static constructor before the first instance is created, so s_factory is
        /// already set when it is passed to the base.
        /// </summary>
        public SDKPropertyBag() : base(s_factory) {
        }

        public IProperty Add(object id, object value, PropertyFlags flags) {
            // The enum flags are passed to the base as their int value.
            return (IProperty)addItem(id, value, (int)flags);
        }

        // override base class to return a SDK type.
        public IProperty GetProperty(object id) {
            return (IProperty)getItem(id);
        }

        public IProperty this[object index] {
            get {
                return this.GetProperty(index);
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
                // Equality is by reference, so two properties with the same id and value are still
                // unequal.
                return ReferenceEquals(this, obj);
            }

            public PropertyFlags Flags {
                get {
                    return (PropertyFlags)base.Flags;
                }
                set {
                    // The setter ORs bits in rather than replacing them; for example, flags 0x1
                    // set with 0x2 become 0x3, and no bit can be cleared through this setter.
                    base.Flags |= (int)value;
                }
            }

            public int CompareTo(Object o) {
                // Any property sorts after null.
                if (o == null) {
                    return 1;
                }
                if (o is SDKProperty) {
                    SDKProperty sdkp = (SDKProperty)o;

                    // The same instance compares as 0 without consulting the base comparison.
                    if (this == sdkp) {
                        return 0;
                    } else {
                        return base.CompareTo(sdkp);
                    }
                } else {
                    // Comparing with anything other than an SDKProperty throws instead of
                    // returning an ordering.
                    throw new InvalidCastException(
                        "com.crystaldecisions.sdk.properties.internal." +
                        "SDKPropertyBag$SDKProperty");
                }
            }

            public override int GetHashCode() {
                // This stays consistent with the reference equality above, because the same
                // instance always yields the same base hash.
                return base.GetHashCode();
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
                // The int flags are cast back to PropertyFlags so that the constructor without a
                // type argument is used.
                return new SDKProperty(id, value, (PropertyFlags)flags,
                    container);
            }

            public virtual Property makeProperty(
                int id,
                object value,
                int flags,
                int type,
                PropertyBag container
            ) {
                return new SDKPropertyBag.SDKProperty(
                    id,
                    value,
                    flags,
                    type,
                    container
                );
            }

            public virtual PropertyBag makePropertyBag() {
                // Nested bags are also SDKPropertyBag instances, so they use this same factory.
                return new SDKPropertyBag();
            }
        }

        internal static IPropertyFactory s_factory;
    }
}
