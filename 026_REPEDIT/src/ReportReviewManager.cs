/*
 * Manages the review ribbon bar of the reporting editor on top of ReportReviewManagerBase.
 * init_button_manager registers the review bar. When the editor configuration allows review, it
 * also registers the review push buttons with the bar disabled; otherwise it hides the bar.
 * EnableReview, EnableReviewButtonForCurrentSession and EndSession then switch the bar's enabled
 * state per session. SetReviewButtons applies each configured score's visibility and caption.
 */
using REPINFRA;
using REPCORE;

using Qualerex.Infra.LogMinfra.Replacement;

namespace REPEDIT
{
	public class ReportReviewManager : ReportReviewManagerBase
	{
		#region Constructors

		public ReportReviewManager()
			: base()
		{
		}


		#endregion Constructors

		#region Public Methods

		public override void InitHandler()
		{
			Log.Notice(PackageID.REPEDIT, "InitHandler() started.");

			base.InitHandler();
			SetReviewButtons();

			Log.Notice(PackageID.REPEDIT, "InitHandler() ended.");
		}

		public void SetReviewButtons()
		{
			Log.Debug(PackageID.REPEDIT, "SetReviewButtons() started");

			// Each score's button visibility follows its Enabled flag. A score whose DisplayText
			// is null keeps its current button text.
			foreach (ReviewScoreCfgData score in m_Scores)
			{
				BarModel.SetVisible(score.Tag, score.Enabled);
				if (score.DisplayText != null)
					BarModel.SetText(score.Tag, score.DisplayText);
			}

			Log.Debug(PackageID.REPEDIT, "SetReviewButtons() ended");
		}

		#endregion Public Methods

		#region Protected Methods

		protected override void init_button_manager()
		{
			base.init_button_manager();
			BarModel.RegisterRibbonBar("reporting.bar.workflow.review");
			if ((ComponentInfra.Instance.IEditorConfiguration.ReviewReportConfiguration as ReviewReportConfigurationBase).AllowReview)
			{
				BarModel.RegisterPushButton("reporting.review");
				BarModel.RegisterPushButton("reporting.review.remarkable");
				BarModel.RegisterPushButton("reporting.review.starred");
				BarModel.RegisterPushButton("reporting.review.flagged");
				BarModel.RegisterPushButton("reporting.review.important");
				BarModel.RegisterPushButton("reporting.review.significant");
				BarModel.RegisterPushButton("reporting.review.rate.and.comment");
				BarModel.RegisterPushButton("reporting.review.clear");
				// The bar starts disabled and is enabled later per session; the rate-and-comment
				// button stays hidden.
				BarModel.SetEnabled("reporting.bar.workflow.review", false);
				BarModel.SetVisible("reporting.review.rate.and.comment", false);
			}
			else
				BarModel.SetVisible("reporting.bar.workflow.review", false);
		}

		protected override void EnableReviewButtonForCurrentSession()
		{
			BarModel.SetEnabled("reporting.bar.workflow.review", true);
		}

		public override void RunReviewDialog()
		{
			ReportReviewDialog reportReviewDialog = new ReportReviewDialog();
			reportReviewDialog.ShowDialog(false);
		}
		#endregion Protected Methods
		public bool EnableReview()
		{
			// Enables the bar only when the workflow's current state permits the allowreview
			// action, disables it otherwise, and returns that decision.
			if (Workflow.Workflow.Instance.IsCurrentStateActionAllowed("allowreview"))
			{
				BarModel.SetEnabled("reporting.bar.workflow.review", true);
				return true;
			}
			else
			{
				BarModel.SetEnabled("reporting.bar.workflow.review", false);
				return false;
			}
		}

		public void EndSession()
		{
			BarModel.SetEnabled("reporting.bar.workflow.review", false);
		}
	}
}
