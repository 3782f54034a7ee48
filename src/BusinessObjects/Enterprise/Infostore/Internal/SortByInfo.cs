/*
 * Describes one sort key as a property name and a direction, with helpers that give comparison
 * operators and classify the property. compOp gives ">" when ascending and "<" otherwise, and
 * oppositeCompOp gives the reverse. Property names are compared without regard to case. Date
 * matches only SI_UPDATE_TS, and String also matches SI_NAME, SI_CUID and SI_OWNER.
 */
using System;


namespace BusinessObjects.Enterprise.Infostore.Internal {
    public class SortByInfo {
        internal virtual bool IsAscending {
            get {
                return m_isAscending;
            }
        }

        public virtual string PropertyName {
            get {
                return m_propertyName;
            }
        }

        private string m_propertyName;
        private bool m_isAscending;

        public SortByInfo(string propertyName, bool bIsAscending) {
            m_propertyName = propertyName;
            m_isAscending = bIsAscending;
        }

        internal virtual string compOp() {
            // For example, an ascending key yields ">", a descending key "<".
            return m_isAscending ? ">" : "<";
        }

        internal virtual string oppositeCompOp() {
            return m_isAscending ? "<" : ">";
        }

        public virtual bool Date {
            get {
                // Both sides are upper-cased, so "si_update_ts" also matches.
                return m_propertyName.ToUpper().Equals("SI_UPDATE_TS".ToUpper());
            }
        }

        internal virtual bool String {
            get {
                // Includes Date, so a date property is also treated as a string.
                return m_propertyName.ToUpper().Equals("SI_NAME".ToUpper())
                    || m_propertyName.ToUpper().Equals("SI_CUID".ToUpper())
                    || m_propertyName.ToUpper().Equals("SI_OWNER".ToUpper()) || Date;
            }
        }
    }
}
