namespace PMUI
{
    /// <summary>
    /// Represent all the contents in the view that are annotaed with a group
    /// the group is defined by the seperator, usually the time 09:15 and each of the annotation attributes
    /// are the annotated contents
    /// </summary>
    public struct GroupAnnotation
    {
        /// <summary>
        /// Configuration keywords: "space" and "dot" name the separator character, which is held as
        /// a char in the separator field.
        /// </summary>
        public const string SEPARATOR = @"separator";
        public const string SPACE = @"space";
        public const string DOT = @"dot";

        public char separator;
        /// <summary>
        /// Each slot starts as a default struct with a null content_name and null prioritized_tags
        /// until filled.
        /// </summary>
        public AnnotationContent[] annotation_contents;

        public GroupAnnotation(int size)
        {
            annotation_contents = new AnnotationContent[size];
            // '\0' marks that no separator has been configured.
            separator = '\0';
        }
    }

    public struct AnnotationContent
    {
        /// <summary>
        /// Appended to a content name to form the key of its prioritized tag list.
        /// </summary>
        public const string PRIORITIZED_GROUP_FIELDS_SUFFIX = @"_prioritized_tags";
        //a number of image field must be present in annotation contents for indicating the number of images in series
        public const string NUMBER_OF_IMAGES = @"number_of_images";
        public const string IS_PR = @"is_pr";

        public string content_name; // must match the node tag in the XML config file
        public PrioritizedTag[] prioritized_tags; // field names, these must match the ADMINs names (i.e series_desc , body_part_exam, etc)

        public AnnotationContent(string contentName)
        {
            content_name = contentName;
            // Null means no tags were configured; callers must check before iterating.
            prioritized_tags = null;

        }
    }

    /// <summary>
    /// Structure that holds tag-specific corresponding parsing rules (optional)
    /// </summary>
    public struct PrioritizedTag
    {
        /// <summary>
        /// Appended to a tag name to form the key of that tag's parsing rule.
        /// </summary>
        public const string PARSING_RULE_SUFFIX = "_parsing_rule";
        public const string PARSE = @"parse";
        public const string DELIMITER = @"delimiter";
        public const string LETTER_CASE = @"letter_case";

        public string tag_name;
        public ParsingRule parsing_rule;

        public PrioritizedTag(string tagName)
        {
            tag_name = tagName;
            // The rule starts empty: delimiter char '\0', null parse string and null letter_case,
            // meaning no parsing is applied.
            parsing_rule = new ParsingRule();
        }

        /// <summary>
        /// Structure that holds the info about what to use as a delimiter in order to substring the tag's content  
        /// </summary>
        public struct Delimiter
        {
            public const string SPACE = @"space";

            /// <summary>
            /// '\0' means no delimiter is set; the SPACE keyword maps to a space character.
            /// </summary>
            public char ch;
        }

        /// <summary>
        /// Structure that holds the info about the letter case to be applied on the tag's content (optional)
        /// </summary>
        public struct LetterCase
        {
            public const string TITLE = @"title";
            public const string UPPER = @"upper";
        }

        /// <summary>
        /// Structure that holds info about what part of the content to parse after applying the delimiter rule 
        /// </summary>
        public struct ParseRule
        {
            public const string LAST_WORD = @"last_word";

            /// <summary>
            /// Holds a keyword such as LAST_WORD, or null when no parse step is set.
            /// </summary>
            public string str;
        }

        /// <summary>
        /// Structure that holds all the specific tag parsing rules: delimiter, parse, letter_case, etc (optional)
        /// </summary>
        public struct ParsingRule
        {
            /// <summary>
            /// Structure that holds the info about what to use as a delimiter in order to substring the tag's content  
            /// </summary>
            public Delimiter delimiter;

            /// <summary>
            /// Structure that holds info about what part of the content to parse after applying the delimiter rule 
            /// </summary>
            public ParseRule parse; // available types: last_word

            /// <summary>
            /// Structure that holds the info about the letter case to be applied on the tag's content (optional)
            /// </summary>
            public string letter_case;
        }
    }
}
