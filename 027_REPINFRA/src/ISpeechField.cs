namespace REPINFRA
{
    /// <summary>
    /// Speech-side field with a goto name, place-holder text, read-only text and an Id, plus caret
    /// commands.
    /// </summary>
    public interface ISpeechField
    { 
		string gotoName
		{
			set;

			get;
		}

		string PlaceHolderText
		{
			set;

			get;
		}

		string Text
		{
			get;
		}


		int Id
		{
			get;
		}

		void SetCursorToStart();
		void SetCursorToEnd();
		void Select(); 
		void GoTo();

	}
}
