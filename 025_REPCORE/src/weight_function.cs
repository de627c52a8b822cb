using System;
using System.Collections.Generic;

using LOG = Qualerex.Infra.Log.Logger;
using ERR = Qualerex.Infra.Log.Logger;
using PkgID = Qualerex.Infra.Log.PkgID;

namespace REPCORE
{
    public class tag_matching_properties
    {
        public string type = null;

        public int weight = 0;

        public enum enum_weight_type
        {
            fix,
            overrule,
            normal
        }

        public  enum_weight_type weight_type;

        public string interchanged_tag;

        public List<string> backup_tags;

        public enum enum_use_backup_tag
        {
            None,
            Dicom,
            Backup,
            Both,
            DicomIfEmpty,
            BackupIfEmpty
        }

        public enum_use_backup_tag use_backup_tag;

        public string value_table_name;

        public string tokenize_separators;

        public int tokenize_depth;

        public string condition_type;

        public string generate_operator;

        public bool is_must;

        public bool generate = true;

        public List<string> filter_list;

        public int hit_function_weight;

        public int count_function_weight;


        public tag_matching_properties
        (
            string type,
            int weight,
            enum_weight_type weight_type,
            string interchanged_tag,
            List<string> backup_tags,
            enum_use_backup_tag   use_backup_tag,
            string value_table_name,

            string tokenize_separators,
            int tokenize_depth,
            
            string condition_type,
            
            string  generate_operator,

            bool is_must,

            List<string> filter_list,

            int hit_function_weight,
            int count_function_weight,
            bool generate
        )
        {
            this.type = type;
            this.weight = weight;
            this.weight_type = weight_type;
            this.interchanged_tag = interchanged_tag;
            this.backup_tags      = backup_tags;
            this.use_backup_tag   = use_backup_tag;
            this.value_table_name = value_table_name;
            this.tokenize_separators = tokenize_separators;
            this.tokenize_depth = tokenize_depth;

            this.condition_type = condition_type;

            this.generate_operator = generate_operator;

            this.is_must = is_must;
            this.filter_list = filter_list;

            this.hit_function_weight = hit_function_weight;
            this.count_function_weight = count_function_weight;
            this.generate = generate;
        }

        /// <summary>
        /// Removes the first occurrence of each non-empty filter value from values in place.
        /// filter_list must not be null when values is non-empty.
        /// </summary>
        public void filter (List<string> values)
        {
            if (values == null || values.Count == 0) return;

            foreach (string filter in filter_list)
            if (filter != string.Empty)
            {
                values.Remove (filter);
            }
        }

        public bool has_interchanged_tag
        {
            get
            {
                return interchanged_tag != null && interchanged_tag != string.Empty;
            }
        }
    }

    //this class assumes multiple hits of the same key are possible
    public class weight_function : List<KeyValuePair <string, tag_matching_properties> >
    {
        public  double get_max_hits ()
        {
            return this.Count;
        }
        public  double get_max_weight ()
        {
            double ret_val = 0;

            foreach (KeyValuePair <string, tag_matching_properties> pair in this)
            {
                ret_val += pair.Value.weight;
            }

            return ret_val;
        }

        //calculate threshold weight
        //sum of the mandatory weights; interchanged tags count once with their minimal weight
        public  double get_threshold ()
        {
            double mandatory_weights = 0;
            Dictionary <string, double> mandatory_interchange_weight = new Dictionary <string, double>();

            foreach (KeyValuePair <string, tag_matching_properties> pair in this)
            {
                if (pair.Value.is_must && pair.Value.generate)
                {
                    //this weight is a hard constraint
                    if (!pair.Value.has_interchanged_tag)
                    {
                        mandatory_weights += pair.Value.weight;

                    }
                    else
                    {
                        double d;

                        // A group is stored under the partner's name: the partner finds it under
                        // its own key, and another tag naming the same partner joins it there.
                        if (mandatory_interchange_weight.TryGetValue (pair.Key, out d))
                        {
                            mandatory_interchange_weight[pair.Key] = Math.Min (d, pair.Value.weight);
                        }
                        else if (mandatory_interchange_weight.TryGetValue (pair.Value.interchanged_tag, out d))
                        {
                            mandatory_interchange_weight[pair.Value.interchanged_tag] = Math.Min (d, pair.Value.weight);
                        }
                        else
                        {
                            mandatory_interchange_weight [pair.Value.interchanged_tag] = pair.Value.weight;
                        }
                    }
                }
            }

            double d2 = 0;

            foreach (double d3 in mandatory_interchange_weight.Values)
            {
                d2 += d3;
            }

            d2 += mandatory_weights;

            return d2;
        }

        /// <summary>
        /// Builds one tokenizer per distinct non-empty backup tag, from the context values joined
        /// with spaces. A tag missing from the context gets an empty tokenizer. The first entry
        /// naming a tag decides the separators and depth.
        /// </summary>
        public tokenizer_table get_backup_tags (TemplateMatchingContext context)
        {
            tokenizer_table ret_val = new tokenizer_table();

            if (context != null)
            {
                foreach (KeyValuePair<string, tag_matching_properties> pair in this)
                {
                    tag_matching_properties props = pair.Value;

                    foreach (string backup_tag in props.backup_tags)
                        if (backup_tag != string.Empty)
                        if (!ret_val.ContainsKey(backup_tag))
                        {
                            //create it - combining user tags etc

                            string concat_tags = string.Empty;

                            List<string> l;
                            if (context.TryGetValue(backup_tag, out l))
                            {
                                if (l.Count > 0)
                                {
                                    concat_tags = TemplateMatchingFormatHelper.format_array(l, " ");
                                }
                            }
                            else
                            {
                                concat_tags = string.Empty;
                            }
                            ret_val[backup_tag] = new tokenizer(concat_tags, props.tokenize_separators, props.tokenize_depth);
                        }

                }
            }
            else
            {
                ERR.CreateMessage(PkgID.REP).Error("get_backup_tags entered with null context.");
            }

            return ret_val;
        }

        public void Add (string key, tag_matching_properties val)
        {
            base.Add(new KeyValuePair<string, tag_matching_properties>(key,val));
        }

        /// <summary>
        /// Linear search that returns the first entry with the key, though the list may hold
        /// duplicates.
        /// </summary>
        public bool TryGetValue(string key, out tag_matching_properties props)
        {
 	        props = null;
            foreach (KeyValuePair<string,tag_matching_properties> pair in this)
                if (pair.Key == key)
                {
                    props = pair.Value;
                    return true;
                }

            return false;
        }

        public bool ContainsKey (string key)
        {
            foreach (KeyValuePair<string, tag_matching_properties> pair in this)
                if (pair.Key == key)
                {

                    return true;
                }

            return false;
        }
    }

    //Define a weight function_set
    //when entering a key it will be checked agsint the list of conditions and the associated weight function will be return
    public class weight_function_table : List<KeyValuePair<TemplateConditionList, weight_function> >
    {
        /// <summary>
        /// The first condition list that matches wins, so order sets priority. Returns null, after
        /// logging, when none match.
        /// </summary>
        public weight_function get_weight_function (TemplateMatchingContext context)
        {
            if (context != null)
            {
                foreach (KeyValuePair<TemplateConditionList, weight_function> pair in this)
                    if (pair.Key.is_match(context))
                    {
                        return pair.Value;
                    }
                ERR.CreateMessage(PkgID.REP).Error("get_weight_function failed to find a weight function for {0}.", context.OriginalContext);
            }
            else
            {
                ERR.CreateMessage(PkgID.REP).Error("get_weight_function was entered with a null context.");
            }

            return null;
        }
    }
}
