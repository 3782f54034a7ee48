/*
 * Java-style collection, serialization, calendar, date formatting, tokenizing and bit-shift
 * helpers built on .NET types, all nested in or static on SupportClassCELIB. The set and list
 * classes extend ArrayList or CollectionBase and add methods such as AddAll, RetainAll and
 * RemoveAll that return bool. The calendar and date-format helpers each keep one static Hashtable,
 * keyed by the Calendar or DateTimeFormatInfo instance, that holds per-key state shared by all
 * callers. FormatDateTime reads its patterns from that shared date-format table, so patterns set
 * there change its output. Tokenizer keeps the unread remainder of its string and re-splits it on
 * every NextToken call.
 */
namespace BusinessObjects.Enterprise.Lib
{
	using System;
	using System.Globalization;
	using System.IO;
	using System.Runtime.Serialization.Formatters.Binary;
	using System.Collections;
	using System.Reflection;

	[Serializable]
	public class SupportClassCELIB
	{
	
		//****** Hashtable EntrySet Support Start ******
		public static SetSupport EntrySet(IDictionary hashtable)
		{
			// Each dictionary entry is wrapped in its own one-entry Hashtable, and that table's
			// enumerator is what goes into the set. The enumerator is not advanced, so a reader
			// must call MoveNext before reading Key or Value.
			IDictionaryEnumerator iterator = hashtable.GetEnumerator();
			SetSupport result = new SetSupport();
			while (iterator.MoveNext())
			{
				Hashtable entry = new Hashtable();
				entry.Add(iterator.Key, iterator.Value);
				result.Add(entry.GetEnumerator());
			}
			return result;
		}
		//****** Hashtable EntrySet Support End ******
	
		public static void Serialize(Stream stream, object objectToSend)
		{
			// A new BinaryFormatter is made per call, so no formatter state carries between calls.
			BinaryFormatter binaryFormatter = new BinaryFormatter();
			binaryFormatter.Serialize(stream, objectToSend);
		}
	
		public static void Serialize(BinaryWriter binaryWriter, object objectToSend)
		{
			BinaryFormatter binaryFormatter = new BinaryFormatter();
			// The object graph goes straight to the writer's BaseStream rather than through the
			// BinaryWriter's own Write methods.
			binaryFormatter.Serialize(binaryWriter.BaseStream, objectToSend);
		}
	
		public static object Deserialize(BinaryReader binaryReader)
		{
			BinaryFormatter binaryFormatter = new BinaryFormatter();
			// Reads one object graph from the reader's BaseStream, which must be positioned at
			// data written by one of the Serialize overloads.
			return binaryFormatter.Deserialize(binaryReader.BaseStream);
		}
	
		#region CollectionSupport
		public static ListCollectionSupport CreateCollection(System.Collections.ICollection collection)
		{
			ListCollectionSupport result = new ListCollectionSupport(collection);
	
			// Enumerating a Stack yields the most recently pushed item first, so the copy starts
			// top-first; Reverse puts it back in push order, bottom of the stack first.
			if (collection is Stack)
			{
				result.Reverse();
			}
	
			return result;
		}
		#endregion

		public static string FormatDateTime(DateTimeFormatInfo format, System.DateTime date)
		{
			string timePattern = DateTimeFormatManager.manager.GetTimeFormatPattern(format);
			string datePattern = DateTimeFormatManager.manager.GetDateFormatPattern(format);
			// With no patterns stored for the format, the combined pattern is "d-MMM-yy h:mm:ss
			// tt", formatted with the given DateTimeFormatInfo for names and AM/PM designators.
			return date.ToString(datePattern + " " + timePattern, format);
		}
	
		//*******GENERAL OPERATIONS******
		public static int URShift(int number, int bits)
		{
			// Emulates an unsigned right shift. For a negative number the arithmetic shift fills
			// the high bits with ones, and 2 << ~bits adds 2^(32-bits) to cancel them, because
			// ~bits is -bits-1 and the shift count uses only its low five bits, giving 31-bits.
			// Example: number -8, bits 28: -8 >> 28 is -1, 2 << 3 is 16, result 15, the value of
			// 0xFFFFFFF8 shifted right 28 unsigned.
			int result;
	
			if (number >= 0)
				result = number >> bits;
			else
				result = (number >> bits) + (2 << ~ bits);
	
			return result;
		}

		public static object CreateNewInstance(System.Type classType)
		{
			object result = null;
			System.Type[] parameterInfo;
			ConstructorInfo[] ConstructorMethods=null;
			int j;
			ParameterInfo[] ParameterMethodInfo;
	
			parameterInfo=new System.Type[]{};
			// GetConstructors returns only public instance constructors; a type with none of these
			// gives UnauthorizedAccessException.
			ConstructorMethods = classType.GetConstructors();
			if (ConstructorMethods.Length==0)
				throw new System.UnauthorizedAccessException();
			else 
			{
				// The loop stops at the first parameterless constructor and invokes it. If the
				// last constructor is reached without one, MethodAccessException is thrown, so the
				// method returns a new instance or throws, never null.
				for (j=0;j<ConstructorMethods.Length;j++)
				{
					ParameterMethodInfo= ConstructorMethods[j].GetParameters();
					if (ParameterMethodInfo.Length==0)
					{
						System.Reflection.ConstructorInfo constructorInfo=classType.GetConstructor(parameterInfo);
						object[] ConstructorParameters= new object[]{};
						result= constructorInfo.Invoke(ConstructorParameters);
						break;
					}
					else if (j==ConstructorMethods.Length-1)
						throw new System.MethodAccessException();
				}
			}
			return result;
		}

		/// <summary>
		/// One shared Random instance for callers of this class.
		/// </summary>
		public static Random Random = new Random();

		#region SetSupport
		/// <summary>
		/// A set kept as an ArrayList: Add skips an item already present by a linear Contains
		/// search using Equals. The bool Add differs from ArrayList.Add in return type and so hides
		/// it; calls made through an ArrayList or IList reference, and the ICollection constructor,
		/// add items without the duplicate check.
		/// </summary>
		[Serializable]
		public class SetSupport : ArrayList
		{
			public SetSupport() : base()
			{
			}
	
			public SetSupport(ICollection collection) : base(collection)
			{
			}
			public SetSupport(int capacity) : base(capacity)
			{
			}
	
			public virtual bool Add(object objectToAdd)
			{
				bool result;
				if (this.Contains(objectToAdd))
					result = false;
				else
				{
					base.Add(objectToAdd);
					result = true;
				}
				return result;
			}
	
			public virtual bool AddAll(ICollection collection)
			{
				bool result = false;
				// A null collection adds nothing and returns false. Null elements are skipped, and
				// the result is the outcome of the last non-null element's Add, not of the whole
				// batch.
				if (collection!=null)
				{
					IEnumerator iterator = new ArrayList(collection).GetEnumerator();
					while (iterator.MoveNext())
					{
						if (iterator.Current!=null)
							result = this.Add(iterator.Current);
					}
				}
				return result;
			}
	
			public virtual bool AddAll(SupportClassCELIB.CollectionSupport collection)
			{
				return this.AddAll((ICollection)collection);
			}
	
			public virtual bool ContainsAll(ICollection collection)
			{
				bool result = false;
				// Stops at the first element not present; an empty argument leaves the result
				// false.
				IEnumerator iterator = collection.GetEnumerator();
				while (iterator.MoveNext())
				{
					if (!(result = this.Contains(iterator.Current)))
						break;
				}
				return result;
			}
	
			public virtual bool ContainsAll(SupportClassCELIB.CollectionSupport collection)
			{
				return this.ContainsAll((ICollection)collection);
			}
	
			public virtual bool IsEmpty()
			{
				return this.Count == 0;
			}
	
			public virtual bool Remove(object elementToRemove)
			{
				bool result = false;
				if(this.Contains(elementToRemove))
				{
					result = true;
				}
				// base.Remove does nothing when the element is absent, so the earlier Contains
				// check is only there to produce the return value.
				base.Remove(elementToRemove);
				return result;
			}
	
			public virtual bool RemoveAll(ICollection collection)
			{
				bool result = false;
				IEnumerator iterator = collection.GetEnumerator();
				while (iterator.MoveNext())
				{
					// The flag records whether any element was present before removal; Remove
					// drops only the first equal occurrence of each element.
					if (!result && this.Contains(iterator.Current))
						result = true;
					this.Remove(iterator.Current);
				}
				return result;
			}
	
			public virtual bool RemoveAll(SupportClassCELIB.CollectionSupport collection)
			{
				return this.RemoveAll((ICollection)collection);
			}
	
			public virtual bool RetainAll(ICollection collection)
			{
				bool result = false;
				IEnumerator iterator = this.GetEnumerator();
				// The argument is copied into a new set so membership checks run against a
				// snapshot, not against this list while it changes.
				SetSupport thisAsSet = new SetSupport(collection);
				while (iterator.MoveNext())
				{
					if (!thisAsSet.Contains(iterator.Current))
					{
						// Removing from the ArrayList invalidates the running enumerator, so
						// iteration restarts from the start after each removal. The result is the
						// outcome of the last removal, so it is false when nothing was removed.
						result = this.Remove(iterator.Current);
						iterator = this.GetEnumerator();
					}
				}
				return result;
			}
	
			public virtual bool RetainAll(SupportClassCELIB.CollectionSupport collection)
			{
				return this.RetainAll((ICollection)collection);
			}
	
			public virtual object[] ToArray()
			{
				int index = 0;
				object[] results = new object[Count];
				IEnumerator iterator = GetEnumerator();
				while (iterator.MoveNext())
					results[index++] = iterator.Current;
				return results;
			}
	
			public virtual object[] ToArray(object[] objects)
			{
				int index = 0;
				IEnumerator iterator = GetEnumerator();
				// Writes into the supplied array from index 0 without resizing, so an array
				// shorter than Count throws IndexOutOfRangeException.
				while (iterator.MoveNext())
					objects[index++] = iterator.Current;
				return objects;
			}
		}
		#endregion
	
		#region CollectionSupport
		/// <summary>
		/// A CollectionBase-backed bag with Java-style bool methods; all storage goes through the
		/// protected List view, and duplicates are allowed.
		/// </summary>
		public class CollectionSupport : CollectionBase
		{
			public CollectionSupport()
			{
			}
	
			public virtual bool Add(object element)
			{
				return (List.Add(element) != -1);
			}
	
			public virtual bool AddAll(ICollection collection)
			{
				bool result = false;
				IEnumerator iterator;
	
				if (collection!=null)
				{
					// The argument is copied before iteration, so passing this same collection
					// does not change what is being enumerated while items are added. Nulls are
					// skipped and the result reflects only the last Add.
					iterator = new ArrayList(collection).GetEnumerator();
					while (iterator.MoveNext())
					{
						if (iterator.Current!=null)
							result = this.Add(iterator.Current);
					}
				}
				return result;
			}
	
			public virtual bool AddAll(SupportClassCELIB.CollectionSupport collection)
			{
				return this.AddAll((ICollection)collection);
			}
	
			public virtual bool Contains(object element)
			{
				return List.Contains(element);
			}
	
			public virtual bool ContainsAll(ICollection collection)
			{
				bool result = false;
				// Same rule as the set version: stops at the first missing element, and an empty
				// argument gives false.
				IEnumerator iterator = new ArrayList(collection).GetEnumerator();
				while (iterator.MoveNext())
				{
					if (!(result = this.Contains(iterator.Current)))
						break;
				}
				return result;
			}
	
			public virtual bool ContainsAll(SupportClassCELIB.CollectionSupport collection)
			{
				return this.ContainsAll((ICollection)collection);
			}
	
			public virtual bool IsEmpty()
			{
				return this.Count == 0;
			}
	
			public virtual bool Remove(object element)
			{
				bool result = false;
				if (Contains(element))
				{
					List.Remove(element);
					result = true;
				}
	
				return result;
			}
	
			public virtual bool RemoveAll(ICollection collection)
			{
				bool result = false;
				// The argument is copied first so removing from this collection cannot disturb the
				// enumeration, even when the argument is this collection. Remove runs only for
				// contained items and then returns true, so the result is true when at least one
				// element was removed.
				IEnumerator iterator = new ArrayList(collection).GetEnumerator();
	
				while (iterator.MoveNext())
				{
					if (this.Contains(iterator.Current))					
						result = this.Remove(iterator.Current);
				}
				return result;
			}
	
			public virtual bool RemoveAll(SupportClassCELIB.CollectionSupport collection)
			{
				return this.RemoveAll((ICollection)collection);
			}
	
			public virtual bool RetainAll(ICollection collection)
			{
				bool result = false;
				IEnumerator iterator = this.GetEnumerator();
				// The kept elements are gathered into a separate CollectionSupport; its AddAll
				// skips nulls, so null elements of this collection are never counted as kept.
				SupportClassCELIB.CollectionSupport thisAsSet = new SupportClassCELIB.CollectionSupport();
				thisAsSet.AddAll(collection);
	
				while (iterator.MoveNext())
				{
					if (!thisAsSet.Contains(iterator.Current))					
					{
						// Each element being removed came from this collection's own enumeration,
						// so Remove succeeds and the enumeration restarts from the beginning,
						// since the old enumerator is no longer valid.
						result = this.Remove(iterator.Current);
						if (result)
							iterator = this.GetEnumerator();
					}
				}
				return result;
			}
	
			public virtual bool RetainAll(SupportClassCELIB.CollectionSupport collection)
			{
				return this.RetainAll((ICollection)collection);
			}
	
			public virtual object[] ToArray()
			{
				int index = 0;
				object[] results = new object[Count];
				IEnumerator iterator = GetEnumerator();
				while (iterator.MoveNext())
					results[index++] = iterator.Current;
				return results;
			}
	
			public virtual object[] ToArray(object[] objects)
			{
				int index = 0;
				IEnumerator iterator = GetEnumerator();
				while (iterator.MoveNext())
					objects[index++] = iterator.Current;
				return objects;
			}
	
			public static CollectionSupport ToCollectionSupport(object[] array)
			{
				CollectionSupport result = new CollectionSupport();
				// An object array is an ICollection, so this goes through AddAll, and null array
				// slots are left out.
				result.AddAll(array);
				return result;
			}
		}
		#endregion
	
		#region ListCollectionSupport
		/// <summary>
		/// An ArrayList with Java list-style methods. Its bool Add hides ArrayList.Add, so only
		/// calls made through this type append via Insert and return true.
		/// </summary>
		public class ListCollectionSupport : ArrayList
		{
			public ListCollectionSupport() : base()
			{
			}
	
			public ListCollectionSupport(ICollection collection) : base(collection)
			{
			}
	
			public ListCollectionSupport(int capacity) : base(capacity)
			{
			}
			
			public bool Add(Object valueToInsert)
			{
				base.Insert(base.Count, valueToInsert);
				return true;
			}
	
			public virtual bool AddAll(int index, IList list)
			{
				bool result = false;
				IEnumerator iterator;
				int count;
	
				if (list!=null)
				{
					// The source is copied first so a list can be inserted into itself. Items go
					// in one after another from index, keeping their order: [a, b] with AddAll(1,
					// [x, y]) becomes [a, x, y, b]. The result is true when at least one item was
					// inserted.
					iterator = new ArrayList(list).GetEnumerator();
					count = index;
					while (iterator.MoveNext())
					{
						base.Insert(count++, iterator.Current);
						result = true;
					}
				}
				return result;
			}
	
			public virtual bool AddAll(IList collection)
			{
				return AddAll(this.Count, collection);
			}
	
			public virtual bool AddAll(SupportClassCELIB.CollectionSupport collection)
			{
				// CollectionSupport is a CollectionBase and therefore an IList, so this resolves
				// to the index-based AddAll and appends at the end.
				return this.AddAll(this.Count, collection);
			}
	
			public virtual bool AddAll(int index, SupportClassCELIB.CollectionSupport collection)
			{
				return this.AddAll(index, (IList)collection);
			}
	
			public virtual object ListCollectionClone()
			{
				return this.MemberwiseClone();
			}
	
			public virtual IEnumerator ListIterator()
			{
				return GetEnumerator();
			}
	
			public virtual bool RemoveAll(ICollection collection)
			{
				bool result = false;
				IEnumerator iterator = new ArrayList(collection).GetEnumerator();
				
				// The result becomes true as soon as the argument has any element, whether or not
				// that element was in this list. Each matching element has only its first
				// occurrence removed.
				while (iterator.MoveNext())
				{
					result = true;
					if(this.Contains(iterator.Current))
					{
						this.Remove(iterator.Current);
					}
				}
				return result;
			}
	
			public virtual bool RemoveAll(SupportClassCELIB.CollectionSupport collection)
			{
				return this.RemoveAll((ICollection)collection);
			}
	
			public virtual object remove(int index)
			{
				// Reads the element before removing it so the removed value can be returned; an
				// index outside 0..Count-1 makes the indexer throw.
				object removed = this[index];
				this.RemoveAt(index);
				return removed;
			}
	
			public virtual bool RemoveElement(object element)
			{
				bool result = false;
				if(this.Contains(element))
				{
					base.Remove(element);
					result = true;
				}
				return result;
			}
	
			public virtual object RemoveFirst()
			{
				// On an empty list the indexer throws ArgumentOutOfRangeException.
				object removed  = this[0];
				this.RemoveAt(0);
				return removed;
			}
	
			public virtual object RemoveLast()
			{
				object removed  = this[Count-1];
				base.RemoveAt(base.Count - 1);
				return removed;
			}
	
			public virtual bool RetainAll(ICollection collection)
			{
				bool result = false;
				IEnumerator iterator = GetEnumerator();
				// Membership is checked against a copy of the argument. After a successful
				// RemoveElement the enumeration starts over, because the ArrayList enumerator is
				// no longer valid once the list changes.
				ListCollectionSupport tempList = new ListCollectionSupport(collection);
				
				while (iterator.MoveNext())
				{
					if (!tempList.Contains(iterator.Current))					
					{
						result = this.RemoveElement(iterator.Current);
						if (result)
							iterator = this.GetEnumerator();
					}
				}
				return result;
			}
	
			public virtual bool RetainAll(SupportClassCELIB.CollectionSupport collection)
			{
				return this.RetainAll((ICollection)collection);
			}
	
			public virtual bool ContainsAll(ICollection collection)
			{
				bool result = false;
				IEnumerator iterator = new ArrayList(collection).GetEnumerator();
				while (iterator.MoveNext())
				{
					if (!(result = this.Contains(iterator.Current)))
						break;
				}
				return result;
			}
	
			public virtual bool ContainsAll(SupportClassCELIB.CollectionSupport collection)
			{
				return this.ContainsAll((ICollection)collection);
			}
	
			public virtual ListCollectionSupport SubList(int startIndex, int endIndex)
			{
				int index = 0;
				IEnumerator iterator = GetEnumerator();
				ListCollectionSupport result = new ListCollectionSupport();
				
				// Copies the half-open range from startIndex up to but not including endIndex into
				// a new list; indexes outside the list throw from the indexer.
				for (index = startIndex; index < endIndex; index++)
				{
					result.Add(this[index]);
				}
				return result;
			}
	
			public virtual object[] ToArray(object[] objects)
			{
				// Unlike the set and collection versions, a too-short array is replaced by a new
				// one of exactly Count elements, and that new array is returned.
				if (objects.Length < Count)
					objects = new object[Count];
				int index = 0;
				IEnumerator iterator = GetEnumerator();
				
				while (iterator.MoveNext())
					objects[index++] = iterator.Current;
				return objects;
			}
	
			public virtual IEnumerator ListIterator(int index)
			{
				// Accepts 0 through Count inclusive. The loop calls MoveNext index times, leaving
				// Current on element index-1, so the caller's next MoveNext yields the element at
				// index. Example: index 2 calls MoveNext twice, and the next MoveNext yields
				// element 2; index 0 returns an unstarted enumerator.
				if ((index < 0) || (index > Count))
					throw new IndexOutOfRangeException();
	
				IEnumerator iterator = GetEnumerator();
	
				if (index > 0)
				{
					for (int count = 0; iterator.MoveNext() && count < (index - 1); count++)
					{;}
				}
				return iterator;
			}
	
			public virtual object GetLast()
			{
				if (Count == 0)
					throw new ArgumentOutOfRangeException();
				return this[Count-1];
			}
	
			public virtual bool IsEmpty()
			{
				return Count == 0;
			}
	
			public virtual object Set(int index, object element)
			{
				object result = this[index];
				// Returns the value that was replaced, in the manner of a Java list set.
				this[index] = element;
				return result;
			}
	
			public virtual object Get(int index)
			{
				return this[index];
			}
		}
		#endregion	

		#region CalendarManager Class
		//*******CALENDAR METHODS******
		public class CalendarManager
		{
			/// <summary>
			/// Indicates calendar field values.
			/// </summary>
			public const int YEAR = 0;
			/// <summary>
			/// These constants are field selectors for CalendarHashTable.Set and Get. AM and PM
			/// also serve as values: Get returns them for AM_PM, and PM doubles as the 12-hour
			/// offset in HOUR.
			/// </summary>
			public const int MONTH = 1;
			public const int DATE = 2;
			public const int HOUR = 3;
			public const int MINUTE = 4;
			public const int SECOND = 5;
			public const int MILLISECOND = 6;
			public const int DAY_OF_MONTH = 7;
			public const int DAY_OF_WEEK = 8;
			public const int HOUR_OF_DAY = 9;
			public const int AM_PM = 10;
			public const int AM = 11;
			public const int PM = 12;

			/// <summary>
			/// A Hashtable keyed by Calendar instance, holding one CalendarProperties per calendar.
			/// Any Get or Set on an unknown calendar first stores an entry whose date is the
			/// current local time.
			/// </summary>
			public class CalendarHashTable : System.Collections.Hashtable
			{
				private class CalendarProperties
				{
					public System.DateTime dateTime;
					public System.Globalization.DateTimeFormatInfo dateTimeFormat;
				}
	
				public System.DateTime GetDateTime(System.Globalization.Calendar calendar)
				{
					if (this[calendar] != null)
						return ((CalendarProperties) this[calendar]).dateTime;
					else 
					{
						CalendarProperties properties = new CalendarProperties();
						properties.dateTime = System.DateTime.Now;
						this.Add(calendar, properties);
						// The recursive call finds the entry just added and returns its date.
						return GetDateTime(calendar) ;
					}
				}
	
				public void SetDateTime(System.Globalization.Calendar calendar, System.DateTime date)
				{
					if (this[calendar] != null)
						((CalendarProperties) this[calendar]).dateTime = date;
					else 
					{
						CalendarProperties properties = new CalendarProperties();
						properties.dateTime = date;
						this.Add(calendar, properties);
					}
				}
	
				public void Set(System.Globalization.Calendar calendar, int field, int fieldValue)
				{
					if (this[calendar] != null)
					{
						System.DateTime date = ((CalendarProperties) this[calendar]).dateTime;
	
						// Each case adds the difference between the wanted and current value, so
						// the other fields stay as they are unless the change rolls over. MONTH is
						// zero-based: with a March date, Set(MONTH, 0) adds 0 - 2 months and gives
						// January. DAY_OF_WEEK takes 1 for Sunday: fieldValue 1 moves back to the
						// Sunday of the same Sunday-based week. Unknown fields leave the date
						// unchanged.
						switch (field)
						{
							case DATE: date = date.AddDays(fieldValue - date.Day); break;
							case HOUR: date = date.AddHours(fieldValue - date.Hour); break;
							case MILLISECOND: date = date.AddMilliseconds(fieldValue - date.Millisecond); break;
							case MINUTE: date = date.AddMinutes(fieldValue - date.Minute); break;
							case MONTH: date = date.AddMonths(fieldValue -(date.Month - 1)); break;
							case SECOND: date = date.AddSeconds(fieldValue - date.Second); break;
							case YEAR: date = date.AddYears(fieldValue - date.Year); break;
							case DAY_OF_MONTH: date = date.AddDays(fieldValue - date.Day); break;
							case DAY_OF_WEEK: date = date.AddDays(fieldValue - 1 - (int)date.DayOfWeek); break;
							case HOUR_OF_DAY: date = date.AddHours(fieldValue - date.Hour); break;
						}
						((CalendarProperties) this[calendar]).dateTime = date;
					}
					else 
					{
						CalendarProperties properties = new CalendarProperties();
						properties.dateTime = System.DateTime.Now;
						this.Add(calendar, properties);
						Set(calendar, field, fieldValue);
					}
				}
	
				public int Get(System.Globalization.Calendar calendar, int field)
				{
					if (this[calendar] != null)
					{
						int dateInInt;
						switch (field)
						{
							// HOUR gives a 12-hour value by subtracting 12 only above 12, so hour
							// 15 gives 3, noon gives 12 and midnight gives 0. MONTH returns 0 for
							// January, DAY_OF_WEEK returns 0 for Sunday from the DayOfWeek enum,
							// AM_PM returns PM from hour 12 onward, and any other field returns 0.
							case DATE: return ((CalendarProperties) this[calendar]).dateTime.Day;
							case HOUR: dateInInt = ((CalendarProperties) this[calendar]).dateTime.Hour;
								return dateInInt > PM ? dateInInt - PM : dateInInt;
							case MILLISECOND: return ((CalendarProperties) this[calendar]).dateTime.Millisecond;
							case MINUTE: return ((CalendarProperties) this[calendar]).dateTime.Minute;
							case MONTH: return ((CalendarProperties) this[calendar]).dateTime.Month - 1;
							case SECOND: return ((CalendarProperties) this[calendar]).dateTime.Second;
							case YEAR: return ((CalendarProperties) this[calendar]).dateTime.Year;
							case DAY_OF_MONTH: return ((CalendarProperties) this[calendar]).dateTime.Day;
							case DAY_OF_WEEK: return (int)((CalendarProperties) this[calendar]).dateTime.DayOfWeek;
							case HOUR_OF_DAY: return ((CalendarProperties) this[calendar]).dateTime.Hour;
							case AM_PM: dateInInt = ((CalendarProperties) this[calendar]).dateTime.Hour;
								return dateInInt >= PM ? PM : AM;
							default: return 0;
						}
					}
	
					else 
					{
						CalendarProperties properties = new CalendarProperties();
						properties.dateTime = System.DateTime.Now;
						this.Add(calendar, properties);
						return Get(calendar, field);
					}
				}
	
				public System.DayOfWeek GetFirstDayOfWeek(System.Globalization.Calendar calendar)
				{
					if (this[calendar] != null && ((CalendarProperties) this[calendar]).dateTimeFormat != null)
						return ((CalendarProperties) this[calendar]).dateTimeFormat.FirstDayOfWeek;
					else 
					{
						// Keeps an existing entry's date and only attaches a new
						// DateTimeFormatInfo whose first day is Sunday, so the recursive call
						// returns Sunday.
						CalendarProperties properties = this[calendar] != null ? (CalendarProperties) this[calendar] : new CalendarProperties();
						properties.dateTimeFormat = new DateTimeFormatInfo();
						properties.dateTimeFormat.FirstDayOfWeek = System.DayOfWeek.Sunday;
						this[calendar] = properties;
						return GetFirstDayOfWeek(calendar) ;
					}
				}

				public void SetFirstDayOfWeek(System.Globalization.Calendar calendar, System.DayOfWeek firstDayOfWeek)
				{
					if (this[calendar] != null && ((CalendarProperties) this[calendar]).dateTimeFormat != null)
					{
						((CalendarProperties) this[calendar]).dateTimeFormat.FirstDayOfWeek = firstDayOfWeek;
					}
					else 
					{
						// Creates or reuses the entry, attaches a new DateTimeFormatInfo, and
						// recurses once so the first branch applies the requested day.
						CalendarProperties properties = this[calendar] != null ? (CalendarProperties) this[calendar] : new CalendarProperties();
						properties.dateTimeFormat = new DateTimeFormatInfo();
						this[calendar] = properties;
						SetFirstDayOfWeek(calendar, firstDayOfWeek);
					}
				}
	
				public void Clear(System.Globalization.Calendar calendar)
				{
					if (this[calendar] != null)
						this.Remove(calendar);
				}
	
				public void Clear(System.Globalization.Calendar calendar, int field)
				{
					// With an existing entry the whole entry is dropped, not just the field. With
					// no entry, Set adds one at the current time and then sets the field to 0.
					if (this[calendar] != null)
						this.Remove(calendar);
					else
						this.Set(calendar, field, 0);
				}
			}
	
			/// <summary>
			/// Single process-wide table shared by every caller, with no locking in this class.
			/// </summary>
			public static CalendarHashTable manager = new CalendarHashTable();
		}
		#endregion

		#region DateTimeFormatManager Class
		public class DateTimeFormatManager
		{
			/// <summary>
			/// A Hashtable keyed by DateTimeFormatInfo instance that stores date and time patterns.
			/// An unknown key reads as "d-MMM-yy" for dates and "h:mm:ss tt" for times.
			/// </summary>
			public class DateTimeFormatHashTable : System.Collections.Hashtable
			{
				public void SetDateFormatPattern(System.Globalization.DateTimeFormatInfo format, string newPattern)
				{
					if(this[format] != null)
					{
						((DateTimeFormatProperties)this[format]).DateFormatPattern = newPattern;
					}
					else
					{
						// A new entry gets only the date pattern; its time pattern keeps the
						// "h:mm:ss tt" default until SetTimeFormatPattern is called for the same
						// key.
						DateTimeFormatProperties properties = new DateTimeFormatProperties();
						properties.DateFormatPattern =  newPattern;
						Add(format, properties);
					}
				}
				
				public string GetDateFormatPattern(System.Globalization.DateTimeFormatInfo format)
				{
					if(this[format] == null)
						return "d-MMM-yy";
					else
						return ((DateTimeFormatProperties)this[format]).DateFormatPattern;
				}
	
				public void SetTimeFormatPattern(System.Globalization.DateTimeFormatInfo format, string newPattern)
				{
					if(this[format] != null)
					{
						((DateTimeFormatProperties)this[format]).TimeFormatPattern = newPattern;
					}
					else
					{
						// Likewise a new entry made here keeps the default date pattern
						// "d-MMM-yy".
						DateTimeFormatProperties properties = new DateTimeFormatProperties();
						properties.TimeFormatPattern =  newPattern;
						Add(format, properties);
					}
				}
				
				public string GetTimeFormatPattern(System.Globalization.DateTimeFormatInfo format)
				{
					if(this[format] == null)
						return "h:mm:ss tt";
					else
						return ((DateTimeFormatProperties)this[format]).TimeFormatPattern;
				}
	
				private class DateTimeFormatProperties
				{
					public string DateFormatPattern = "d-MMM-yy";
					public string TimeFormatPattern = "h:mm:ss tt";
				}
			}
	
			/// <summary>
			/// Shared process-wide table; FormatDateTime reads its patterns from here.
			/// </summary>
			public static DateTimeFormatHashTable manager = new DateTimeFormatHashTable();
		}
		#endregion

		#region Tokenizer (StringTokenizer) Support
		/// <summary>
		///	This class implements the StringTokenizer class for strings
		/// </summary>
		public class Tokenizer
		{
			/// <summary>
			/// Tokens still unread, rebuilt from source by the constructors and by NextToken; Count
			/// reports its size.
			/// </summary>
			private ArrayList elements;
			private string source;
			/// <summary>
			/// Default delimiters are space, tab, newline and carriage return.
			/// </summary>
			private string delimiters = " \t\n\r";
	
			/// <summary>
			///		This class implements the StringTokenizer class for strings
			/// </summary>
			/// <param name="source">String to tokenize</param>
			public Tokenizer(string source)
			{
				elements = new ArrayList();
				// String.Split leaves empty strings between adjacent delimiters, so
				// RemoveEmptyStrings runs before Count is read.
				elements.AddRange(source.Split(delimiters.ToCharArray()));
				RemoveEmptyStrings();
				this.source = source;
			}
	
			/// <summary>
			///		This class implements the StringTokenizer class for strings
			/// </summary>
			/// <param name="source">String to tokenize</param>
			/// <param name="delimiters">The delimiters to use</param>
			public Tokenizer(string source, string delimiters)
			{
				elements = new ArrayList();
				this.delimiters = delimiters;
				elements.AddRange(source.Split(this.delimiters.ToCharArray()));
				RemoveEmptyStrings();
				this.source = source;
			}
	
			/// <summary>
			///		Returns the number of elements not tokenized.
			/// </summary>
			public int Count
			{
				get
				{
					return elements.Count;
				}
			}
	
			/// <summary>
			///		Specify if there are any more tokens
			/// </summary>
			/// <returns>True if any more token, false if not</returns>
			public bool HasMoreTokens()
			{
				return (elements.Count > 0);
			}
	
			/// <summary>
			///		Returns the next token from the token list
			/// </summary>
			/// <returns>The string value of the token</returns>
			public string NextToken()
			{
				// Throws only when source is exactly empty. If source is non-empty but holds only
				// delimiters, the split list is empty and reading elements[0] throws
				// ArgumentOutOfRangeException.
				if (source=="")
					throw new System.Exception();
				else 
				{
					elements = new ArrayList();
					elements.AddRange(source.Split(delimiters.ToCharArray()));
					RemoveEmptyStrings();
					
					string result = (string) elements[0];
					elements.RemoveAt(0);
					// The first token is the first run of non-delimiter characters, so IndexOf
					// finds it at its own position. Example: "  a b" gives token "a", Remove
					// leaves "   b", and TrimStart leaves "b" with Count 1.
					source = source.Remove(source.IndexOf(result), result.Length);
					source = source.TrimStart(delimiters.ToCharArray());
					return result;
				}
			}
	
			/// <summary>
			///		Returns the next token from the source string
			/// </summary>
			/// <param name="delimiters">The delimiters to use</param>
			/// <returns>The string value of the token</returns>
			public string NextToken(string delimiters)
			{
				// The new delimiters replace the old ones for this call and for all later
				// NextToken calls.
				this.delimiters = delimiters;
				return NextToken();
			}
	
			/// <summary>
			///		Removes all empty strings from the token list
			/// </summary>
			private void RemoveEmptyStrings()
			{
				for (int index = 0; index < elements.Count;index++)
				{
					if ((string)elements[index] == "")
					{
						// Stepping index back after RemoveAt makes the element that shifted into
						// this slot get checked too.
						elements.RemoveAt(index);
						index--;
					}
				}
			}
		}
		#endregion

		#region CollectionsManager
		public class CollectionsManager
		{
			/// <summary>
			/// EMPTY_LIST and EMPTY_SET are read-only wrappers around empty lists, so Add or Remove
			/// on them throws NotSupportedException.
			/// </summary>
			public static IList EMPTY_LIST = ArrayList.ReadOnly(new ArrayList());
			public static IDictionary EMPTY_MAP = new Hashtable();
			public static ICollection EMPTY_SET = ArrayList.ReadOnly(new ArrayList());

			private class CompareCharValues : IComparer
			{
				#region IComparer Members
	
				public int Compare(object x, object y)
				{
					// Compares by ordinal character value; both arguments must be strings or the
					// cast throws.
					return System.String.CompareOrdinal((System.String) x, (System.String) y);
				}
	
				#endregion
			}
	
			public static void Copy(IList SourceList, IList TargetList)
			{
				for (int index = 0; index < SourceList.Count; index++)
				{
					// Writes through the indexer without growing the target, so the target needs
					// at least SourceList.Count elements.
					TargetList[index] = SourceList[index];
				}
			}
	
			public static IEnumerator Enumeration(ICollection Collection)
			{
				// Enumerates a snapshot copy, so later changes to the collection do not invalidate
				// the returned enumerator.
				ArrayList arrayList = new ArrayList(Collection);
				return arrayList.GetEnumerator();
			}
	
			public static  void Fill(IList List, object Element)
			{
				for (int index = 0; index < List.Count; index++)
				{
					List[index] = Element;
				}
			}
			
			public static void Shuffle(IList List)
			{
				// The seed is the current tick count cast to int.
				Random RandomList = new Random((int) DateTime.Now.Ticks);
				Shuffle(List, RandomList);
			}

			public static void Shuffle(ICollection List)
			{
				Random RandomList = new Random((int)DateTime.Now.Ticks);
				Shuffle(List, RandomList);
			}

			public static void Shuffle(IList List, Random RandomList)
			{
				object temporal = null;
				int randomNum = 0;
				
				for (int index = 0; index < List.Count; index++)
				{
					// Each position is swapped with a random position anywhere in the list, not
					// only with a later one.
					randomNum = RandomList.Next(List.Count);
					temporal = List[index];
					List[index] = List[randomNum];
					List[randomNum] = temporal;
				}
			}

			public static void Shuffle(ICollection List, Random RandomList)
			{
				object temporal = null;
				int randomNum = 0;
				
				Stack stack = new Stack(List.Count);

				object[] array = new object[List.Count];

				List.CopyTo(array, 0);

				for (int index = 0; index < List.Count; index++)
				{
					randomNum = RandomList.Next(List.Count);
					temporal = array[index];
					array[index] = array[randomNum];
					array[randomNum] = temporal;                
				}
				
				// Pushing the shuffled array from its last element to its first leaves the stack
				// enumerating in array order, so SetRange writes back exactly the shuffled
				// sequence.
				for (int index = List.Count - 1; index != -1; index--)
				{
					stack.Push(array[index]);
				}

				// The collection is cast to IList for writing back, so a collection that is not a
				// list throws InvalidCastException here.
				ArrayList.Adapter((IList) List).SetRange(0, stack);
			}

			public static void Sort(IList List, IComparer Comparator)
			{
				// The cast needs an ArrayList instance; any other IList throws
				// InvalidCastException. The list is sorted in place, and a null comparer uses the
				// elements' IComparable order.
				ArrayList ArrayTemp = (ArrayList) List;
				ArrayTemp.Sort(Comparator);            
				List = ArrayTemp; 
			}

			public static void Sort(ICollection List, IComparer Comparator)
			{
				// ArrayList.Adapter wraps the list without copying it, so sorting the adapter
				// reorders the caller's list in place.
				ArrayList ArrayTemp = ArrayList.Adapter((IList) List);

				if (Comparator == null)
					ArrayTemp.Sort();
				else
					ArrayTemp.Sort(Comparator);

				List = ArrayTemp;
			}
		}
		#endregion
	}
}
