/*
 * Supplies runtime exceptions that look up their message text through ResMgr, using a key taken
 * from the nested exception type's own name. The constructor stores the parameter strings and the
 * cause and derives that key; GetMessage formats the looked-up text with the parameters, and both
 * Message and Detail build on it. The static check helpers validate property values and throw the
 * nested UndefinedValueException or OutOfRangeException when a value fails.
 */
using System;

using BusinessObjects.Enterprise;
using BusinessObjects.Enterprise.Lib;
using BusinessObjects.Enterprise.Lib.Properties;


namespace BusinessObjects.Enterprise
{

    /// <summary>Typed generic exception for SDK.</summary>
    public class SDKRuntimeException:System.SystemException
    {
        private System.String m_resourceID;
        /// <summary>
        /// Key for the message text: the nested type's simple name, or "Unknown" for a type that is
        /// not nested.
        /// </summary>
        private System.String m_locID;
        /// <summary>
        /// Values substituted into the message format; when it is null, GetMessage returns the text
        /// unformatted.
        /// </summary>
        private System.String[] m_messages;
        private System.Exception m_cause;

        /// <summary>Access the params used to construct the exception message.</summary>
        /// <returns> string[]
        /// </returns>
        virtual public System.String[] Params
        {
            get
            {
                return m_messages;
            }

        }
        /// <summary>Access the chained exception if any (exception caused this one).</summary>
        /// <returns> System.Exception
        /// </returns>
        virtual public System.Exception Cause
        {
            get
            {
                return m_cause;
            }

        }
        /// <summary>Detail error message.  Dump of the exception, its fields, and its cause.</summary>
        /// <returns> string
        /// </returns>
        virtual public System.String Detail
        {
            get
            {
                // Starts from the formatted message and, when there is a cause, appends the
                // cause's ToString(), which includes its type, message and stack trace, through
                // the "cause" resource format.
                System.String detail = GetMessage();
                if (m_cause != null)
                {
                    detail += "\n";
                    System.String msg = ResMgr.GetString("cause");
                    detail += System.String.Format(msg, m_cause.ToString());
                }
                return detail;
            }
        }
        override public System.String Message
        {
            get
            {
                // Routes the .NET Message property through GetMessage, so code that reads
                // Exception.Message gets the looked-up, formatted text.
                return GetMessage();
            }
        }

        public static void  checkPositive(int propId, int value)
        {
            // Zero and negative values fail: 0 throws and 1 passes.
            if (value <= 0)
			    throw new SDKRuntimeException.UndefinedValueException(propId, value.ToString());
		}

		/// <summary>Check whether the given value is between the upper and lower bounds inclusively.</summary>
		/// <throws>  SDKRuntimeException.OutOfRangeException when value is outside of the bounds (exclusively). </throws>

		public static void  checkRange(int propId, double value, double lowerbound, double upperbound)
		{
			// Both bounds are inclusive: with bounds 0 and 10, the value 10 passes and 10.5
			// throws. NaN fails both comparisons and so passes.
			if (value < lowerbound || value > upperbound)
				throw new SDKRuntimeException.OutOfRangeException(propId, value, lowerbound, upperbound);
		}

		/// <summary>Check whether the given value is between the upper and lower bounds inclusively.</summary>
		/// <throws>  SDKRuntimeException.OutOfRangeException when value is outside of the bounds (exclusively). </throws>
		/// <seealso cref="BusinessObjects.Enterprise.SDKRuntimeException.OutOfRangeException">
		/// </seealso>
        public static void  checkRange(int propId, int value, int lowerbound, int upperbound)
		{
			// Integer variant with the same inclusive bounds: checkRange(p, 11, 0, 10) throws,
			// while checkRange(p, 0, 0, 10) passes.
			if (value < lowerbound || value > upperbound)
				throw new SDKRuntimeException.OutOfRangeException(propId, value, lowerbound, upperbound);
		}

		/// <summary>Constructor for SDKRuntimeException.</summary>
        protected internal SDKRuntimeException(System.String[] messages, System.Exception cause)
        {
            m_messages = messages;

            m_cause = cause;

            int index;
            // The runtime type's full name is used, so each subclass gets its own key; nested
            // types show a '+' between the outer and inner names.
            System.String res = GetType().FullName;
            res = res.Replace('.', '/');

            // For BusinessObjects.Enterprise.SDKRuntimeException+PropertyNotFound the converted
            // text is "BusinessObjects/Enterprise/SDKRuntimeException+PropertyNotFound", so locID
            // becomes "PropertyNotFound" and the prefix kept is
            // "BusinessObjects/Enterprise/SDKRuntimeException".
            index = res.LastIndexOf('+');
            if (index >= 0)
            {
                m_locID = res.Substring(index + 1);
                res = res.Substring(0, (index) - (0));
            }
            else
            {
                // A type that is not nested has no '+', so it gets the fixed key and keeps its
                // whole converted name as the prefix.
                m_locID = "Unknown";
            }

            // Continuing the example, the resource ID becomes
            // "BusinessObjects/Enterprise/SDKRuntimeExceptionResources".
            m_resourceID = res + "Resources";
        }


        /// <summary>Get the message corresponding to this exception.</summary>
        /// <returns> String error message.</returns>
        public virtual System.String GetMessage()
        {
            System.String msg = ResMgr.GetString(m_locID);
            if (m_messages != null)
            {
                // The string array binds to Format's params object array, so each element fills
                // its own placeholder: {"x", "3"} puts x into {0} and 3 into {1}, and null
                // elements format as empty text.
                msg = System.String.Format(msg, m_messages);
            }
            return msg;
        }

        [Serializable]
        public class PropertyNotFound : SDKRuntimeException
        {
            public PropertyNotFound(System.String propname) : base(new System.String[] { propname }, null)
            {
            }

            /// <summary>
            /// Turns the property ID into a name and chains to the string form.
            /// </summary>
            public PropertyNotFound(int id) : this(IDHelper.idToName(id))
            {
            }
        }

        public class UnexpectedException : SDKRuntimeException
        {
            public UnexpectedException() : base(null, null)
            {
            }

            public UnexpectedException(System.Exception cause) : base(null, cause)
            {
            }
        }

        [Serializable]
        public class UnexpectedCause : SDKRuntimeException
        {
            /// <summary>
            /// A one-element array holding null keeps a single placeholder slot, which formats as
            /// empty text.
            /// </summary>
            public UnexpectedCause(System.Exception cause) : base(new System.String[1], cause)
            {
            }
        }

        public class UnexpectedValueException : SDKRuntimeException
        {
            public UnexpectedValueException(System.String property, System.String value) : base(new System.String[] { property, value }, null)
            {
            }

            public UnexpectedValueException(System.String property, int value) : base(new System.String[] { property, System.Convert.ToString(value) }, null)
            {
            }

            public UnexpectedValueException(int propertyID, System.String propertyValue) : this(IDHelper.idToName(propertyID), propertyValue)
            {
            }

            public UnexpectedValueException(int propertyID, int propertyValue) : this(IDHelper.idToName(propertyID), propertyValue)
            {
            }
        }

        public class ContradictingValuesException : SDKRuntimeException
        {
            public ContradictingValuesException(System.String propertyName1, System.String propertyValue1, System.String propertyName2, System.String propertyValue2) : base(new System.String[] { propertyName1, propertyValue1, propertyName2, propertyValue2 }, null)
            {
            }

            public ContradictingValuesException(int propertyID1, System.String propertyValue1, int propertyID2, System.String propertyValue2) : this(IDHelper.idToName(propertyID1), propertyValue1, IDHelper.idToName(propertyID2), propertyValue2)
            {
            }
        }

        [Serializable]
        public class ObjectNotFoundException : SDKRuntimeException
        {
            /// <summary>
            /// Chains to the two-argument form with a null cause.
            /// </summary>
            public ObjectNotFoundException(int id) : this(id, null)
            {
            }

            public ObjectNotFoundException(int id, System.Exception e) : base(new System.String[] { System.Convert.ToString(id) }, e)
            {
            }
        }

        [Serializable]
        public class OutOfRangeException : SDKRuntimeException
        {

            /// <summary>
            /// The parameter order is value, property name, lower bound, upper bound; for example,
            /// value 11 with bounds 0 and 10 yields {"11", name, "0", "10"}.
            /// </summary>
            public OutOfRangeException(int propId, int invalidValue, int lowerBound, int upperBound) : base(new String[] {
                                        Convert.ToString(invalidValue) ,
                                        IDHelper.idToName(propId),
                                        Convert.ToString(lowerBound),
                                        Convert.ToString(upperBound)
                                        }, null)
            {
            }

            /// <summary>
            /// The double values use ToString(), so they follow the current culture's number
            /// format.
            /// </summary>
            public OutOfRangeException(int propId, double invalidValue, double lowerBound, double upperBound) : base(new String[] {
                                        invalidValue.ToString() ,
                                        IDHelper.idToName(propId),
                                        lowerBound.ToString(),
                                        upperBound.ToString()
                                        }, null)
            {
            }

        }

        [Serializable]
        public class UndefinedValueException : SDKRuntimeException
        {
            
			/// <summary>
			/// The value comes first, then the interface name; checkPositive passes its property ID
			/// as the first argument and the rejected value's text as the second.
			/// </summary>
			public UndefinedValueException(int invalidValue, System.String interfaceName) : base(new System.String[] {
				                                         Convert.ToString(invalidValue),
														 interfaceName },
					                                     null)
            {}
		}

        [Serializable]
        public class SetInheritedException : SDKRuntimeException 
        {
            public SetInheritedException() : base(null, null)
            {
            }
        }

        [Serializable]
        public class InvalidOperationException : SDKRuntimeException 
        {
            public InvalidOperationException() : base(null, null)
            {
            }
        }
    }
}
