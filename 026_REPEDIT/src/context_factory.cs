/*
 * Turns a template condition list into a matching context that maps each condition tag to its
 * values: create_context_from_conditions builds an empty context and fills it through
 * update_context_from_conditions.
 */
using System;
using System.Collections.Generic;

using TemplateMatching;

namespace REPEDIT
{
    class context_factory
    {
        public static TemplateMatchingContext create_context_from_conditions(TemplateConditionList conditions)
        {
            TemplateMatchingContext context = new TemplateMatchingContext();
            update_context_from_conditions(context, conditions);
            return context;
        }

        public static void update_context_from_conditions(TemplateMatchingContext context, TemplateConditionList conditions)
        {
            // A null context or list returns at once, leaving any existing context contents
            // untouched.
            if (context != null && conditions != null)
            {
                context.Clear();

                foreach (REPINFRA.ITemplateCondition condition in conditions)
                {
                    List<string> values = new List<string>();
                    foreach (string value in condition.values)
                    {
                        // Splitting drops the operators, so "A&B|C" gives "A", "B" and "C", and
                        // "A&&B" also yields an empty string.
                        values.AddRange(value.Split(new char[] { '&', '|' }));
                    }

                    List<string> existing_values;
                    if (!context.TryGetValue(condition.tag, out existing_values))
                    {
                        // The first condition for a tag stores its list as is, so repeats within
                        // that list stay.
                        context.Add(condition.tag, values);
                    }
                    else
                    {
                        foreach (string value in values)
                        {
                            // Later conditions with the same tag add only values not already
                            // present.
                            if (!existing_values.Contains(value))
                            {
                                existing_values.Add(value);
                            }
                        }
                    }
                }
            }
        }
    }
}
