/*
 * Holds one record as plain string properties, with no constructor, checks or behaviour of its
 * own. Each property starts as null until a caller sets it, and setting one never touches another.
 * Besides the named fields it carries fifty numbered slots, Cf01 to Cf50, read and written one by
 * one as there is no indexer or collection over them.
 */
namespace Com.TELMEBEX.AppCode.NewSys
{
	/// <summary>
	/// Two instances with equal values are still different objects, since the class does not
	/// override Equals or GetHashCode.
	/// </summary>
	public class NewEntity
	{
        /// <summary>
        /// No relation between Usergroup, Tid, Memberid and Username is enforced; any combination
        /// of values, empty strings and duplicates included, can be set.
        /// </summary>
        public string Usergroup
        {
            get;
            set;
        }
        public string Tid
        {
            get;
            set;
        }
        public string Memberid
        {
            get;
            set;
        }
        public string Username
        {
            get;
            set;
        }
        /// <summary>
        /// Any text or null is accepted; the class does not check its shape.
        /// </summary>
        public string Seeid
        {
            get;
            set;
        }
        public string Remark
        {
            get;
            set;
        }
        /// <summary>
        /// Kept as a string, so the class neither parses nor validates a date here; any text, empty
        /// or null is accepted and returned unchanged.
        /// </summary>
        public string Regdate
        {
            get;
            set;
        }
        public string Datasys
        {
            get;
            set;
        }
        /// <summary>
        /// Vtable and Mainkey are independent strings; nothing here ties one to the other or checks
        /// either.
        /// </summary>
        public string Vtable
        {
            get;
            set;
        }
        public string Mainkey
        {
            get;
            set;
        }
        /// <summary>
        /// First of the fifty numbered slots. A slot that was never set reads as null, not as an
        /// empty string, so code that joins or compares slot values has to handle null.
        /// </summary>
        public string Cf01
        {
            get;
            set;
        }
        public string Cf02
        {
            get;
            set;
        }
        public string Cf03
        {
            get;
            set;
        }
        public string Cf04
        {
            get;
            set;
        }
        public string Cf05
        {
            get;
            set;
        }
        public string Cf06
        {
            get;
            set;
        }
        public string Cf07
        {
            get;
            set;
        }
        public string Cf08
        {
            get;
            set;
        }
        public string Cf09
        {
            get;
            set;
        }
        public string Cf10
        {
            get;
            set;
        }
        public string Cf11
        {
            get;
            set;
        }
        public string Cf12
        {
            get;
            set;
        }
        public string Cf13
        {
            get;
            set;
        }
        public string Cf14
        {
            get;
            set;
        }
        public string Cf15
        {
            get;
            set;
        }
        /// <summary>
        /// Like every slot, it is an auto-property, so the getter returns exactly the last value
        /// assigned, with no trimming or conversion.
        /// </summary>
        public string Cf16
        {
            get;
            set;
        }
        public string Cf17
        {
            get;
            set;
        }
        public string Cf18
        {
            get;
            set;
        }
        public string Cf19
        {
            get;
            set;
        }
        public string Cf20
        {
            get;
            set;
        }
        public string Cf21
        {
            get;
            set;
        }
        public string Cf22
        {
            get;
            set;
        }
        public string Cf23
        {
            get;
            set;
        }
        public string Cf24
        {
            get;
            set;
        }
        public string Cf25
        {
            get;
            set;
        }
        public string Cf26
        {
            get;
            set;
        }
        public string Cf27
        {
            get;
            set;
        }
        public string Cf28
        {
            get;
            set;
        }
        public string Cf29
        {
            get;
            set;
        }
        public string Cf30
        {
            get;
            set;
        }
        public string Cf31
        {
            get;
            set;
        }
        public string Cf32
        {
            get;
            set;
        }
        public string Cf33
        {
            get;
            set;
        }
        public string Cf34
        {
            get;
            set;
        }
        public string Cf35
        {
            get;
            set;
        }
        public string Cf36
        {
            get;
            set;
        }
        public string Cf37
        {
            get;
            set;
        }
        public string Cf38
        {
            get;
            set;
        }
        public string Cf39
        {
            get;
            set;
        }
        public string Cf40
        {
            get;
            set;
        }
        public string Cf41
        {
            get;
            set;
        }
        public string Cf42
        {
            get;
            set;
        }
        public string Cf43
        {
            get;
            set;
        }
        public string Cf44
        {
            get;
            set;
        }
        public string Cf45
        {
            get;
            set;
        }
        public string Cf46
        {
            get;
            set;
        }
        public string Cf47
        {
            get;
            set;
        }
        public string Cf48
        {
            get;
            set;
        }
        public string Cf49
        {
            get;
            set;
        }
        /// <summary>
        /// Last numbered slot. Another slot would need another property, as the count of fifty is
        /// fixed by these declarations alone.
        /// </summary>
        public string Cf50
        {
            get;
            set;
        }
	}
}
