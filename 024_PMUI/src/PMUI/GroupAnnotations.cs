namespace PMUI
{
    public struct GroupAnnotations
    {
        /// In order for the pmui to create the ValueBind.value data under visual viewer in configuration we need 
        /// 3 groups of annotations.
        /// The Top Row - Series Line
        /// The Middle row - Exam Line
        /// The Bottom Row - the modalti line
        /// 
        /// In addition to these three rows we have a default annotation which is used by the pmui when the ui.library contructs to set the
        /// default long name annotation for the current asw and this annotation is used by uplib when the content is being created
        /// a fallback annotation should our parser fail to resolve the right annotation and it never should since we have a parsing rule for each modality
        public const string DEFAULT_GROUP = @"default";
        /// <summary>
        /// Group names used as configuration keys alongside DEFAULT_GROUP.
        /// </summary>
        public const string ALL_IN_ONE = @"all_in_one";
        public const string KEY_IMAGES = @"key_images";
        public const string SIGNIFICANT_SERIES = @"significant_series";
        public const string TISSUE = @"tissue";
        public const string GRAPHICS_PR = @"graphics_pr";

		/// <summary>
		/// Selects one of the three rows; the order matches top_annotation, middle_annotation and
		/// bottom_annotation.
		/// </summary>
		public enum AnnotationType
		{
			Top,
			Middle,
			Bottom
		}

        /// <summary>
        /// Default struct values leave separator '\0' and annotation_contents null until the group
        /// is built.
        /// </summary>
        public GroupAnnotation top_annotation; // may exist for different modality
        public GroupAnnotation middle_annotation; // may exist for different modality
        public GroupAnnotation bottom_annotation; // may exist for different modality

    }

   


}
