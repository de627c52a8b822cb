using System.Collections;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Reflection;
using System.Text;
using Qualerex.Infra.Log;

namespace REPCORE
{
    #region TemplateMatchingContext equality comparers
    /// <summary>
    /// Custom equality comparer for TemplateMatchingContext.
    /// Two contexts are considered equals if each context contains the same tags and same tags’ values. tags’ values can appear in different location.
    /// Function't Intersect". Two TemplateMatchingContext tags are considered intersecting if the TemplateMatchingContext contain equal mandatory contexts.
    /// </summary>
    public class TemplateMatchingContextEqualityComparer : IEqualityComparer<TemplateMatchingContext>
    {
        public virtual bool Equals(TemplateMatchingContext x, TemplateMatchingContext y)
        {
            // Contexts with different numbers of tags are never equal. Value lists are compared by
            // count, and then every value of x must be in y, ignoring case.
            if (x.Count != y.Count)
            {
                return false;
            }

            foreach (var p in x)
            {
                List<string> pValues;
                if (!y.TryGetValue(p.Key, out pValues))
                {
                    return false;
                }

                if (p.Value.Count != pValues.Count)
                {
                    return false;
                }

                foreach (var pValue in p.Value)
                {
                    // Matching is one way and duplicates are allowed, so ["a","a"] equals
                    // ["a","b"]: the counts agree and every value of x is in y.
                    if (pValues.FindIndex(i => i.Equals(pValue, StringComparison.OrdinalIgnoreCase)) == -1)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        public virtual bool Intersects(TemplateMatchingContext x, TemplateMatchingContext y)
        {
            return Equals(x, y);
        }

        public int GetHashCode(TemplateMatchingContext obj)
        {
            // The hash is built from lower-case ToString text so that contexts differing only in
            // case get the same hash. It still depends on the order of keys and values.
            return obj.ToString().ToLower().GetHashCode();
        }
    }

    /// <summary>
    /// TemplateMatchingContext comparer for <see cref="TemplateAssociationMatchingContext"/>
    /// </summary>
    public class TemplateAssociationMatchingContextEqualityComparer : TemplateMatchingContextEqualityComparer
    {
        public override bool Equals(TemplateMatchingContext temp1, TemplateMatchingContext temp2)
        {
            // The 'as' casts give null for a plain TemplateMatchingContext, which then makes the
            // base comparison throw. Both arguments must be association contexts.
            TemplateAssociationMatchingContext c1 = temp1 as TemplateAssociationMatchingContext;
            TemplateAssociationMatchingContext c2 = temp2 as TemplateAssociationMatchingContext;

            // check the mandatory
            if (!base.Equals(c1, c2))
            {
                return false;
            }

            // check the non mandatory
            if (c1.NonMandatoryTags.Count != c2.NonMandatoryTags.Count)
            {
                return false;
            }

            foreach (var oneEntry in c1.NonMandatoryTags)
            {
                NonMandarotyTagValues anotherEntryValues;
                if (!(c2.NonMandatoryTags.TryGetValue(oneEntry.Key, out anotherEntryValues) && oneEntry.Value.Equals(anotherEntryValues)))
                {
                    return false;
                }
            }

            return true;
        }

        public override bool Intersects(TemplateMatchingContext x, TemplateMatchingContext y)
        {
            TemplateAssociationMatchingContext c1 = x as TemplateAssociationMatchingContext;
            TemplateAssociationMatchingContext c2 = y as TemplateAssociationMatchingContext;
            // check the mandatory
            if (!base.Equals(c1, c2))
            {
                return false;
            }

            // A non-mandatory tag present on only one side does not prevent intersection. Only
            // tags held by both sides must overlap.
            foreach (var oneEntry in c1.NonMandatoryTags)
            {
                NonMandarotyTagValues anotherEntryValues;
                if (c2.NonMandatoryTags.TryGetValue(oneEntry.Key, out anotherEntryValues) && 
                    !oneEntry.Value.Intersects(anotherEntryValues))
                {
                    return false;
                }
            }

            return true;
        }

    }
    #endregion

    #region non mandatory tags
    public class NonMandarotyTagValues : ICloneable
    {
        protected List<string> m_values;
        public NonMandarotyTagValues()
        {
            m_values = new List<string>();
        }

        public NonMandarotyTagValues(NonMandarotyTagValues other)
        {
            m_values = new List<string>(other.Values);
        }

        public NonMandarotyTagValues(List<string> values)
        {
            m_values = values;
        }
        public NonMandarotyTagValues(string value)
        {
            m_values = new List<string>();
            m_values.Add(value);
        }

        public virtual List<string> Values
        {
            get
            {
                return m_values;
            }
        }

        public virtual TemplateMatchingTagType Type
        {
            get 
            {
                return TemplateMatchingTagType.Normal;
            }
        }

        /// <summary>
        /// Overlap needs at least one exact, case-sensitive string in common. An empty list on
        /// either side never intersects.
        /// </summary>
        public virtual bool Intersects(NonMandarotyTagValues other)
        {
            foreach (string s in other.Values)
            {
                if (m_values.Contains(s))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A negative result means fewer values, so a narrower scope. The compare method treats a
        /// negative result as better.
        /// </summary>
        public virtual int CompareScope(NonMandarotyTagValues other)
        {
            return Values.Count - other.Values.Count;
        }

        public override string ToString()
        {
            return TemplateMatchingContext.from_list(m_values);
        }

        /// <summary>
        /// CompareScope first: for plain value lists, equal counts are needed before checking
        /// membership.
        /// </summary>
        public virtual bool Equals(NonMandarotyTagValues other)
        {
            if (this.CompareScope(other) != 0)
            {
                return false;
            }

            // both have the same count - so it is enough to check that every item in this exists in the other
            for (int i = 0; i < other.Values.Count; i++)
            {
                if (!this.Values.Contains(other.Values[i]))
                {
                    return false;
                }
            }

            return true;
        }

        public virtual object Clone()
        {
            return new NonMandarotyTagValues(this);
        }
    }

    public class NaturalRange : NonMandarotyTagValues
    {
        protected int m_lower;
        protected int m_upper;
        private static readonly char RANGE_SEPARATOR = ';';
        private static readonly int UNBOUNDED_FROM_ABOVE = -1;
        public NaturalRange(string range): base(range)
        {
            // parse lower and upper values
            string[] split = range.Split(RANGE_SEPARATOR);
            // The range text is "lower;upper". Either side may be blank: a blank lower means 0 and
            // a blank upper means no upper bound. The log text says comma, but the separator is
            // ';'.
            if (split == null || split.Length != 2)
            {
                Logger.CreateMessage(CoreBase.PkgID).Error("'{0}' is not a legal input for NaturalRange. input should contain exactly one comma", range);
                throw new ArgumentException();
            }

            // The bounds are stored multiplied by NormalizationFactor, so an AgeRange of "2;5" is
            // stored as 730..1825 days.
            m_lower = string.IsNullOrWhiteSpace(split[0])? 0: Convert.ToInt32(split[0])*NormalizationFactor;
            m_upper = string.IsNullOrWhiteSpace(split[1]) ? UNBOUNDED_FROM_ABOVE: Convert.ToInt32(split[1])*NormalizationFactor;

            // An unbounded upper bound is -1, so the lower-bound check is skipped for it. Stored
            // values of 0 are also skipped.
            if (m_upper > 0 && m_upper < m_lower)
            {
                Logger.CreateMessage(CoreBase.PkgID).Error("'{0}' is not a legal input for NaturalRange. lower bound cannot be higher than the upper bound", range);
                throw new ArgumentException();
            }

        }

        public NaturalRange(NaturalRange otherRange):base(otherRange)
        {
            m_upper = otherRange.m_upper;
            m_lower = otherRange.m_lower;
        }

        public override object Clone()
        {
            return new NaturalRange(this);
        }
        
        public override bool Intersects(NonMandarotyTagValues other) 
        {
            if (other == null || other is NaturalRange)
            {
                return Intersect(this, other as NaturalRange);
            }            
            
            // A value that is not a range is taken as a single integer point. It is compared
            // directly against the stored, already scaled bounds.
            return Intersect(this, Convert.ToInt32(other.Values[0]));
        }

        public override int CompareScope(NonMandarotyTagValues other)
        {
            NaturalRange range2 = other as NaturalRange;

            // An unbounded upper bound counts as int.MaxValue. The width difference can overflow
            // when a range with a negative lower bound is involved.
            int upper1 = m_upper < 0? Int32.MaxValue: m_upper;
            int upper2 = range2.m_upper < 0? Int32.MaxValue: range2.m_upper;
            return (upper1 - m_lower) - (upper2 - range2.m_lower);
        }

        public override bool Equals(NonMandarotyTagValues other)
        {
            NaturalRange range2 = other as NaturalRange;
            return m_upper == range2.m_upper && m_lower == range2.m_lower;
        }

        public static bool Intersect(NaturalRange range1, NaturalRange range2)
        {
            // A missing range places no limit, so it intersects anything.
            if (range1 == null || range2 == null) //no ranges sent - null is a general range
            {
                return true;
            }
            int upper1 = range1.m_upper < 0 ? int.MaxValue : range1.m_upper;
            int upper2 = range2.m_upper < 0 ? int.MaxValue : range2.m_upper;
            // The ranges are closed, so ranges that touch, such as 0..5 and 5..9, intersect.
            return range1.m_lower <= upper2 && !(upper1 < range2.m_lower);
        }
        public static bool Intersect(NaturalRange range, int ageInDays)
        {
            if (range == null)
            {
                return true;
            }

            return range.IsInRange(ageInDays);
        }

        private bool IsInRange(int point)
        {
            // a - infinity range includes everything
            if (m_upper < 0 && m_lower <= 0)
            {
                return true;
            }
            // point is out of range
            if (point < 0)
            {
                return false;
            }

            if (m_upper < 0)
            {
                return point >= m_lower;
            }
            
            return point <= m_upper && !(point < m_lower);
        }
        
        public int End
        {
            get
            {
                return m_upper;
            }
        }

        public int Start
        {
            get
            {
                return m_lower;
            }
        }

        protected virtual int NormalizationFactor
        {
            get
            {
                return 1;
            }
        }

        public override List<string> Values
        {
            get
            {
                // The text is rebuilt from the bounds only when no values are held. The string
                // constructor already stores the raw input, so for parsed ranges Values returns
                // that input as given.
                if (m_values == null || m_values.Count == 0)
                {
                    m_values = new List<string>();
                    // A stored upper bound of -1 is divided by the factor. For AgeRange, -1/365 is
                    // 0, so an unbounded range prints "2;0".
                    m_values.Add(string.Format("{0}{1}{2}", m_lower / NormalizationFactor, RANGE_SEPARATOR, m_upper / NormalizationFactor));

                }

                return m_values;
            }
        }

        public override TemplateMatchingTagType Type
        {
            get 
            {
                return TemplateMatchingTagType.Range;
            }
        }

    }

    public class AgeRange : NaturalRange
    {
        private const string SMALLER_OR_EQUAL_THAN = "≤";
        public AgeRange(string str) : base(str)
        {
        }

        public AgeRange(AgeRange other) : base(other)
        {
        }

        public override object Clone()
        {
            return new AgeRange(this);
        }

        public override string ToString()
        {
            // A lower bound of 0 and an unbounded upper bound are left out, giving for example "2
            // ≤ <age>" or "<age> ≤ 5".
            string lower = m_lower <= 0 ? string.Empty : string.Format("{0} {1} ",(m_lower / NormalizationFactor).ToString(), SMALLER_OR_EQUAL_THAN);
            string upper = m_upper < 0 ? string.Empty : string.Format(" {0} {1}", SMALLER_OR_EQUAL_THAN, (m_upper / NormalizationFactor).ToString());
            return string.Format("{0}{1}{2}", lower, LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_AGE"), upper);
        }

        protected override int NormalizationFactor
        {
            get
            {
                // Years are turned into days, so age points compared against an AgeRange must be
                // in days.
                return 365;
            }
        }
    }

    #endregion

    /// <summary>
    /// Matching context is a dictionary of tag values
    /// context matching is done by comparing the tag values.
    /// this template matching context is specified in such a way that tags can have several values
    /// </summary>
    public class TemplateMatchingContext : Dictionary<string, List<string>>, REPINFRA.ITemplateMatchingContext, ICloneable, IEquatable<TemplateMatchingContext>
    {
        protected const int BETTER_THAN = -1;
        protected const int WORSE_THAN = 1;

        private static TemplateMatchingContextEqualityComparer m_ContextComparer;

        static TemplateMatchingContext()
        {
            m_ContextComparer = new TemplateMatchingContextEqualityComparer();
        }

        public TemplateMatchingContext()
        {
            
        }

        public TemplateMatchingContext(TemplateMatchingContext other)
        {
            foreach (KeyValuePair<string, List<string>> pair in other)
            {
                List<string> values = new List<string>();
                foreach (string value in pair.Value)
                {
                    values.Add(value);
                }

                // New lists are created so later changes to the copy's values leave the source
                // unchanged.
                this[pair.Key] = values;
            }
        }
        #region Equality Comparison - equals and operator == and GetHashCode

        public bool Equals(TemplateMatchingContext otherContext)
        {
            if (otherContext == null)
            {
                return false;
            }

            return ContextComparer.Equals(this, otherContext);
        }

        public override bool Equals(object other)
        {
            var otherContext = other as TemplateMatchingContext;
            return Equals(otherContext);
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }
        #endregion

        /// <summary>
        /// Only equality is checked here: equal contexts give 0 and all others give WORSE_THAN; no
        /// context is ever BETTER_THAN.
        /// </summary>
        public virtual int compare(TemplateMatchingContext other)
        {
            if (!Equals(other))
            {
                return WORSE_THAN;
            }
            return 0;
        }

        public virtual bool Intersects(TemplateMatchingContext other)
        {
            // all contexts, in a template, should be comparable one to the other.
            return ContextComparer.Intersects(this, other);
        }

        public override string ToString()
        {
            return from_dictionary_of_lists(this);
        }

        public virtual object Clone()
        {
            return new TemplateMatchingContext(this);
        }

        public virtual bool HasNonMandatoryTags()
        {
            return false;
        }

        private string GetProperty(string property)
        {
            List<string> list;
            if (TryGetValue(property, out list))
            {
                return TemplateMatchingFormatHelper.format_array(list, ",");
            }
            return string.Empty;
        }

        public string OriginalContext
        {
            get
            {
                StringBuilder original = new StringBuilder();
                // Values are joined with ';' between tags, in dictionary order, with no keys.
                int numContext = Count - 1;
                int i = 0;

                foreach (var context in this.Values)
                {
                    original.Append(TemplateMatchingFormatHelper.format_array(context, ","));
                    if (i != numContext)
                    {
                        original.Append(";");
                    }
                    i++;
                }

                return original.ToString();
            }
        }
        public virtual TemplateMatchingContextEqualityComparer ContextComparer
        {
            get { return m_ContextComparer; }
        }

        public string Modality
        {
            get { return GetProperty("MODALITIES_IN_STUDY"); }
        }

        public string BodyPart
        {
            get { return GetProperty("TAMAR_STUDY_BODY_PART"); }
        }

        public string StudyDescription
        {
            get { return GetProperty("STUDY_DESCRIPTION"); }
        }

        public static List<string> to_list(string s)
        {
            List<string> list = new List<string>();
            list.Add(s);
            return list;
        }

        public static string from_list(List<string> list)
        {
            StringBuilder b = new StringBuilder();
            for (int i = 0; i < list.Count; i++)
            {
                b.Append(list[i]);
                if (i < list.Count - 1)
                {
                    b.Append(", ");
                }
            }

            return b.ToString();
        }

        protected static string from_dictionary_of_lists(Dictionary<string, List<string>> dic)
        {
            StringBuilder b = new StringBuilder();
            int i = 0;
            foreach (KeyValuePair<string, List<string>> pair in dic)
            {
                b.Append(pair.Key);
                b.Append("=");
                b.Append(from_list(pair.Value));
                 // '|' goes between pairs and not after the last one, e.g. "A=x, y|B=z".
                 if (i++ < dic.Count - 1)
                 {
                     b.Append("|");
                 }
            }

            return b.ToString();
        }
    }

    public class TemplateAssociationMatchingContext : TemplateMatchingContext
    {
        private static List<string> m_NonMandatoryTagsOrder;
        private Dictionary<string, NonMandarotyTagValues> m_nonMandatoryTags;
        private static TemplateAssociationMatchingContextEqualityComparer m_ContextAssociationComparer;

        static TemplateAssociationMatchingContext()
        {
            m_NonMandatoryTagsOrder = new List<string>();
            m_ContextAssociationComparer = new TemplateAssociationMatchingContextEqualityComparer();
        }

        public TemplateAssociationMatchingContext()
        {
        }

        /// <summary>
        /// copy all mandatory tags
        /// </summary>
        /// <param name="other"></param>
        public TemplateAssociationMatchingContext(TemplateMatchingContext other) : base(other)
        {
        }

        public TemplateAssociationMatchingContext(TemplateAssociationMatchingContext other): base(other)
        {
            if (other.m_nonMandatoryTags != null)
            {
                foreach (KeyValuePair<string, NonMandarotyTagValues> pair in other.m_nonMandatoryTags)
                {
                    // The values are cloned so that changing the copy's ranges or value lists does
                    // not change the source.
                    this.NonMandatoryTags[pair.Key] = pair.Value.Clone() as NonMandarotyTagValues;
                }

            }
        }

        public void initNonMandatory()
        {
            // This clears the non-mandatory tags; NonMandatoryTags then creates a new empty
            // dictionary the next time it is read.
            m_nonMandatoryTags = null;
        }

        /// <summary>
        /// for template choosing algorithm - this context is a context of one match
        /// the other context is part of the end of chain context
        /// we would like to compare according to stage 3.2.3:
        /// For each N.M. priority: exactly one member in, BETTER than, both members in, both not in group - see Details section.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public override int compare(TemplateMatchingContext other)
        {
            TemplateAssociationMatchingContext otherAssociationContext = other as TemplateAssociationMatchingContext;

            int comparisonValue = 0;
            int countBetter = 0;
            int countWorse = 0;

            // Tags are visited in the shared static priority order, and tags not listed there are
            // ignored. Negative means this context is better. First, the side holding more of the
            // listed tags that the other lacks wins, e.g. 2 against 1 gives -1. If that count is
            // tied, the first listed tag that decides anything gives the result: a tag only one
            // side has, or else the scope difference of a tag both sides have.
            foreach (var nonMandatoryTag in NonMandatoryOrder) 
            {
                NonMandarotyTagValues tagValueInThis;
                NonMandarotyTagValues tagValueInThat;
                // better = from 'this' context, worse = from That context
                bool isMemberInThis = NonMandatoryTags.TryGetValue(nonMandatoryTag, out tagValueInThis);
                bool isMemberInThat = otherAssociationContext.NonMandatoryTags.TryGetValue(nonMandatoryTag, out tagValueInThat);
                
                if (!isMemberInThat && !isMemberInThis)
                {
                    continue;
                }

                // Only the first deciding tag sets comparisonValue; later tags only add to the
                // one-sided counts.
                if ( !isMemberInThat || !isMemberInThis)
                {
                    int currComparison = 0;
                    if (isMemberInThis) // better has the in member from 'this'
                    {
                        currComparison = BETTER_THAN;
                        countBetter++;
                    }
                    else
                    {
                        currComparison = WORSE_THAN;
                        countWorse++;
                    }
                    if (comparisonValue == 0)
                    {
                        comparisonValue = currComparison;
                    }
                }
                else // isMemberInThis && isMemberInThat
                {
                    if (comparisonValue == 0)
                    {
                        comparisonValue = tagValueInThis.CompareScope(tagValueInThat);
                    }
                }
            }
            // The result is the count difference, not just -1 or 1. Callers should use only its
            // sign.
            if (countBetter != countWorse)
            {
                return countWorse - countBetter;
            }
            return comparisonValue;
        }

        public override bool HasNonMandatoryTags()
        {
            return (m_nonMandatoryTags != null && m_nonMandatoryTags.Count > 0);
        }

        public override object Clone()
        {
            return new TemplateAssociationMatchingContext(this);
        }
        
        #region Comparisons

        public override int GetHashCode()
        {
          return ToString().GetHashCode();
        }
 
        #endregion

        public static List<string> NonMandatoryOrder
        {
            get {return m_NonMandatoryTagsOrder;}
        }

        public override TemplateMatchingContextEqualityComparer ContextComparer
        {
            get { return m_ContextAssociationComparer; }
        }

        public string Gender
        {
            get 
            {
                NonMandarotyTagValues values;
                string gender = string.Empty; 
                if (NonMandatoryTags.TryGetValue("PATIENTS_SEX", out values))
                {
                    // Only the first value is used; if the list is empty this throws.
                    gender = values.Values[0];
                }
                return gender;
            }
        }
        public Dictionary<string, NonMandarotyTagValues> NonMandatoryTags
        {
            get
            {
                if (m_nonMandatoryTags == null)
                {
                    m_nonMandatoryTags = new Dictionary<string, NonMandarotyTagValues>();
                }

                return m_nonMandatoryTags;
            }
        }
    }
    
    public class TemplateMatchingContextList : BindingList<TemplateMatchingContext>
    {
    }

    /// <summary>
    /// Condition is a test for matching template context
    /// a template has a must attribute that determines wether a condition must instantiate or not
    /// """condition_type="IN","""
    /// a template condition is solely determined by the attributes specified in the xml (no need
    /// to rely on how an xml node is converted into a template condition.)
    /// </summary>    
    public class TemplateCondition : REPINFRA.ITemplateCondition, ICloneable
    {
        #region members

        //
        // condition types
        //
        private string m_condition_type;

        //
        // search-values
        //
        // w/ this data structure it is impossible to specify two different arrays of search-values.
        // which presumably does not make sense at all.
        private List<string> m_values;

        // convenience - in most rules - single value will exists - but they might not - so
        // __values - have to be used for comparison and not m_value
        private string m_value;

        //
        // tag for lookup in message_data
        //
        private string m_tag;

        //
        // must attribute
        //
        private bool m_must;

        #endregion

        public TemplateCondition()
        {
            m_condition_type = string.Empty;
            m_values = new List<string>();
            m_tag = string.Empty;
            m_must = false;
        }

        public TemplateCondition(string condition_type, List<string> values, string tag, bool must)
        {
            m_condition_type = condition_type;
            m_values = values;
            m_tag = tag;
            m_must = must;

            // The fields are assigned before these checks, so the exception is thrown after the
            // object is already partly filled in.
            if (condition_type == null) { throw new System.ArgumentNullException("Invalid condition type"); }
            if (m_values == null) { throw new System.ArgumentNullException("Invalid values"); }
            if (tag == null) { throw new System.ArgumentNullException("Invalid tag"); }

            refresh_value();
        }

        private void refresh_value()
        {
            int count = m_values.Count;

            // With no values m_value keeps its previous value, or null if it was never set.
            if (count == 0)
                return;

            if (count == 1)
            {
                m_value = m_values[0];
            }
            else
            {
                StringBuilder b = new StringBuilder();
                foreach (string s in m_values)
                {
                    b.Append(s);
                    b.Append('&');
                }

                // Drops the trailing '&', so ["a","b"] gives "a&b"; this joined form is what value
                // returns for several values.
                b.Remove(b.Length - 1, 1);
                m_value = b.ToString();
            }
        }

        public string condition_type
        {
            get { return m_condition_type; }
            set { m_condition_type = value; }
        }

        public List<string> values
        {
            get { return m_values; }
            set
            {
                m_values = value;
                refresh_value();
            }
        }

        public string value
        {
            get { return m_value; }
            set
            {
                // Setting value replaces the whole list with that single string and does not split
                // on '&'.
                m_value = value;
                m_values.Clear();
                m_values.Add(m_value);
            }
        }

        public string tag
        {
            get { return m_tag; }
            set { m_tag = value; }
        }

        public bool must
        {
            get { return m_must; }
            set { m_must = value; }
        }

        public bool is_must()
        {
            return m_must;
        }

        public bool is_match(REPINFRA.ITemplateMatchingContext c)
        {
            if(c == null)
            {
                Logger.CreateMessage(CoreBase.PkgID).Error("is_match got null context.");
                return false;
            }

            List<string> list;
            // A tag that is absent from the context never matches, even for not_contains and
            // not_equal.
            if (!c.TryGetValue(m_tag, out list))
            {
                return false;
            }

            // The condition type names a public method of this class in lower case, e.g.
            // "NOT_EQUAL" calls not_equal. An unknown type is logged and does not match. Renaming
            // contains, not_contains, equal or not_equal changes which condition types work.
            MethodInfo mi = GetType().GetMethod(m_condition_type.ToLower());
            if (mi != null)
            {
                return (bool)mi.Invoke(this, new object[] { list });
            }
            Logger.CreateMessage(CoreBase.PkgID).Error("is_match invalid condition type {0}.", m_condition_type);

            return false;
        }

        public bool contains(List<string> message_data)
        {
            // A single "*" value matches any message data, including an empty list.
            if (m_values.Count == 1 && m_values[0] == "*")
            {
                return true;
            }

            // Message tokens go into a set so each lookup is by key; duplicates are added once.
            // StringDictionary keys are case-insensitive, so "ct" and "CT" match each other here.
            StringDictionary h = new StringDictionary();

            foreach (string s in message_data)
            {
                if (!h.ContainsKey(s))
                {
                    h.Add(s, string.Empty);
                }
            }

            bool found;

            found = true;

            foreach (string s in m_values)
            {
                // OR operator over sets
                // larger and larger context

                bool or_found;

                or_found = false;

                // '|' binds looser than '&': "A&B|C" means (A and B) or C. Every entry of m_values
                // must match, so the list itself acts as an AND over its entries.
                foreach (string or_str in s.Split('|'))
                {
                    bool and_found = true;

                    foreach (string and_str in or_str.Split('&'))
                    {
                        if (!h.ContainsKey(and_str))
                        {
                            and_found = false;
                            break;
                        }
                    }

                    if (and_found)
                    {
                        or_found = true;
                        break;
                    }
                }

                if (!or_found)
                {
                    found = false;
                    break;
                }
            }

            return found;
        }

        public bool not_contains(List<string> message_data)
        {
            return !contains(message_data);
        }

        /*
         * equal means: this ∈ message_data and message_data ∈ this
         */
        public bool equal(List<string> message_data)
        {
            if (m_values.Count == 1 && m_values[0] == "*")
            {
                return true;
            }

            data_token_dictionary h = new data_token_dictionary(message_data);

            bool found = true;

            foreach (string values in m_values)
            {
                bool or_found = false;
                string first_match = null;

                // OR operator over sets
                // larger and larger context
                foreach (string or_str in values.Split('|'))
                {
                    string[] and_arr = or_str.Split('&');

                    bool and_found = true;

                    // A new checkpoint per OR alternative limits Rollback to the tokens this
                    // alternative marked.
                    h.StartCheckPoint();

                    foreach (string and_str in and_arr)
                    {
                        if (h.Contains(and_str))
                        {
                            h.SetFound(and_str);
                        }
                        else
                        {
                            and_found = false;
                            break;
                        }
                    }

                    if (and_found)
                    {
                        // An AND group that matched but still leaves unused message tokens is
                        // undone so the next OR alternative starts from the same marks. If no
                        // alternative covers every token, the first one that matched is marked
                        // again after the loop.
                        if (h.IsFound)
                        {
                            h.EndCheckPoint();
                            or_found = true;
                            break;
                        }
                        if (first_match == null)
                        {
                            first_match = or_str;
                        }
                        // Rollback only clears the keys marked since StartCheckPoint, so marks
                        // left by earlier condition values stay set.
                        h.Rollback();
                    }

                    h.EndCheckPoint();
                }

                if (!or_found && first_match != null)
                {
                    foreach (string and_str in first_match.Split('&'))
                    {
                        h.SetFound(and_str);
                    }
                    or_found = true;
                }

                if (!or_found)
                {
                    found = false;
                    break;
                }
            }

            // found only says every condition value was satisfied; h.IsFound adds the reverse
            // direction, that every message token was used by some chosen alternative. Both are
            // needed for set equality.
            return found && h.IsFound;
        }

        public bool not_equal(List<string> message_data)
        {
            return !equal(message_data);
        }

        #region ICloneable Members

        public object Clone()
        {
            List<string> values = new List<string>();
            foreach (string s in this.m_values)
            {
                values.Add(s);
            }
            return new TemplateCondition(m_condition_type, values, m_tag, m_must);
        }

        #endregion             

        public TemplateCondition GetCannonicCondition(SynonymTableList synonym_tables)
        {
            SynonymTable sp;

            if (synonym_tables.TryGetValue(m_tag, out sp))
            {
                List<string> new_vals = new List<string>();
                foreach (string s in m_values)
                {
                    // A value with '&' is expanded into '|' alternatives of whole '&' groups, so
                    // each synonym stays bound to the rest of its group. For example, with X ->
                    // [X, Y], "X&Z" becomes "X&Z|Y&Z".
                    if (s.IndexOf('&') != -1)
                    {
                        new_vals.Add(ExpandAndGroups(s, sp));
                        continue;
                    }
                    StringBuilder b = new StringBuilder();
                    int prev_idx = 0;
                    int idx = 0;
                    // Splits each value at '|' and replaces every piece found in the
                    // synonym table with its synonyms joined by '|'. For example, with X -> [X,
                    // Y], "X|Z" becomes "X|Y|Z". A piece with no entry is copied as it is. An
                    // entry with an empty list drops the piece but keeps its delimiter.
                    while (prev_idx < s.Length)
                    {
                        bool has_delimiter = true;
                        char del = '|';
                        // Values with '&' were expanded above, so only '|' is left to split
                        // at here.
                        idx = s.IndexOf(del, prev_idx);
                        if (idx == -1)
                        {
                            del = '&';
                            idx = s.IndexOf(del, prev_idx);
                            if (idx == -1)
                            {
                                idx = s.Length;
                                has_delimiter = false;
                            }
                        }
                        string val = s.Substring(prev_idx, idx - prev_idx);
                        List<string> val_list;
                        if (sp.TryGetValue(val, out val_list))
                        {
                            if (val_list.Count > 1)
                            {
                                for (int i = 0; i < val_list.Count - 1; i++)
                                {
                                    b.Append(val_list[i]);
                                    b.Append('|');
                                }
                            }
                            if (val_list.Count > 0)
                            {
                                b.Append(val_list[val_list.Count - 1]);
                            }
                        }
                        else
                        {
                            b.Append(val);
                        }
                        
                        if (has_delimiter)
                        {
                            b.Append(del);
                        }
                        
                        // Skips the delimiter itself. Once idx is s.Length, prev_idx goes past the
                        // end and the loop stops. An empty value adds an empty string.
                        prev_idx = idx + 1;
                    }
                    new_vals.Add(b.ToString());
                }
                return new TemplateCondition(m_condition_type, new_vals, m_tag, m_must);
            }
            else
            {
                // return new (clone) TemplateCondition instead of this (original) TemplateCondition
                // so that no caller (up the chain) will be able to modify the original TemplateCondition
                return this.Clone() as TemplateCondition; 
            }
        }
        
        private static string ExpandAndGroups(string s, SynonymTable sp)
        {
            List<string> or_out = new List<string>();
            foreach (string or_str in s.Split('|'))
            {
                List<string> combos = new List<string>();
                combos.Add(null);
                foreach (string and_str in or_str.Split('&'))
                {
                    List<string> val_list;
                    if (!sp.TryGetValue(and_str, out val_list))
                    {
                        val_list = new List<string>();
                        val_list.Add(and_str);
                    }
                    else if (val_list.Count == 0)
                    {
                        val_list = new List<string>();
                        val_list.Add(string.Empty);
                    }
                    List<string> next = new List<string>();
                    foreach (string prefix in combos)
                    {
                        foreach (string v in val_list)
                        {
                            next.Add(prefix == null ? v : prefix + "&" + v);
                        }
                    }
                    combos = next;
                }
                or_out.AddRange(combos);
            }
            return string.Join("|", or_out.ToArray());
        }

        public bool IsEqual(TemplateCondition other)
        {
            // Compares value lists as sets of exact, case-sensitive strings with equal counts.
            // With duplicates, ["a","a"] and ["a","b"] are not equal, but ["a","b"] and ["b","a"]
            // are.
            if (tag != other.tag || condition_type != other.condition_type || must != other.must || values.Count != other.values.Count)
            {
                return false;
            }
            
            
            var ourValues = new Dictionary<string, string>();
            foreach(var val in values)
            {
                ourValues[val] = val;
            }

            foreach(var val in other.values)
            {
                if (!ourValues.ContainsKey(val))
                {
                    return false;
                }
            }
            return true;
        }

        // support class to optimize the 'equal' function
        public class data_token_dictionary
        {
            private StringDictionary message_data_tokens;

            private StringCollection checkpoint_list;

            public data_token_dictionary(List<string> message_data)
            {
                message_data_tokens = new StringDictionary();

                foreach (string s in message_data)
                {
                    if (!message_data_tokens.ContainsKey(s))
                    {
                        message_data_tokens.Add(s, string.Empty);
                    }
                }
            }

            public bool Contains(string key)
            {
                return message_data_tokens.ContainsKey(key);
            }

            public void SetFound(string key)
            {
                // Only a key that was not found yet is recorded, so a Rollback keeps the marks of
                // earlier condition values.
                if (checkpoint_list != null && message_data_tokens[key] != "1")
                {
                    checkpoint_list.Add(key);
                }

                message_data_tokens[key] = "1";
            }

            public void ResetFound(string key)
            {
                message_data_tokens[key] = string.Empty;
            }

            public void Reset()
            {
                string[] keys = new string[message_data_tokens.Count];
                message_data_tokens.Keys.CopyTo(keys, 0);
                foreach (string key in keys)
                {
                    message_data_tokens[key] = string.Empty;
                }
            }

            public void StartCheckPoint()
            {
                checkpoint_list = new StringCollection();
            }

            public void EndCheckPoint()
            {
                checkpoint_list = null;
            }

            public void Rollback()
            {
                // Must be called between StartCheckPoint and EndCheckPoint, otherwise
                // checkpoint_list is null.
                foreach (string key in checkpoint_list)
                {
                    ResetFound(key);
                }
            }

            // all keys must be
            public bool IsFound
            {
                get
                {
                    foreach (object val in message_data_tokens.Values)
                    {
                        // A token counts as found only while its value is "1"; every token of the
                        // message data must be found, so extra tokens not named by the condition
                        // make the whole check fail.
                        if ((string)val != "1")
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
        }
    }
}
