/*
 * Looks up the template mapping for a matching context and turns the stored template ids into
 * template objects from a template container. ChooseTemplate asks the association container for
 * the primary id and resolves it with ConvertToTemplate. It then resolves any alternate ids
 * through ConvertToTemplates and stamps fixed fitness values on each result. The threshold it
 * hands back is always FAKE_THRESHOLD.
 */
using System.Collections.Generic;
using REPINFRA;
using Infra;

namespace REPEDIT
{
	/// <summary>
	/// Chooses which template to use when associating an equipment type to a reading procedure.
	/// </summary>
	public class TemplateAssociationChooser
	{
		/// <summary>
		/// The static properties below expose these three constants read-only. Both fitness values
		/// sit above the threshold (1.0 and 0.91 against 0.9), and the primary ranks above every
		/// alternate.
		/// </summary>
		private static double FAKE_THRESHOLD = 0.9;
		private static double FAKE_PRIMARY_FITNESS = 1.0;
		private static double FAKE_ALTERNATE_FITNESS = 0.91;

		private CFGLib.CFG_ITree m_up_manager;

		public static double FakeThreshold
		{
			get
			{
				return TemplateAssociationChooser.FAKE_THRESHOLD;
			}
		}

		public static double FakePrimaryFitness
		{
			get
			{
				return TemplateAssociationChooser.FAKE_PRIMARY_FITNESS;
			}
		}

		public static double FakeAlternateFitness
		{
			get
			{
				return TemplateAssociationChooser.FAKE_ALTERNATE_FITNESS;
			}
		}

		public TemplateAssociationChooser()
		{
			m_up_manager = new UPLib.UP_Manager();
		}

		/// <summary>
		/// Select the primary template associated with the specified context.  If one is found,
		/// the alternate templates associated with the context are returned as well.
		/// </summary>
        public bool ChooseTemplate(TemplateMatching.TemplateMatchingContext context, TemplateAssociationContainer association_container, IDocumentTemplateContainer template_container, out IDocumentTemplate chosenTemplate, out IDocumentTemplateContainer alternativeTemplates, out double threshold)
		{
			Log.Notice(PackageID.REPEDIT, "ChooseTemplate context = " + context);
			// The outputs are set before any check, so every early false return leaves both
			// template outputs null and the threshold at 0.9.
			chosenTemplate = null;
			alternativeTemplates = null;
			threshold = FAKE_THRESHOLD;

			if (context == null)
			{
				Log.Error(PackageID.REPEDIT, "ChooseTemplate got a null context.");
				return false;
			}

			if (association_container == null)
			{
				Log.Error(PackageID.REPEDIT, "ChooseTemplate got a null association_container.");
				return false;
			}

			string templateId;
			if (association_container.GetPrimaryTemplate(context, out templateId))
			{
				// A primary id that the template container cannot resolve gives null here. The
				// method then falls through to the failure log and returns false without looking
				// up alternates.
				chosenTemplate = ConvertToTemplate(templateId, template_container);
				if (chosenTemplate != null)
				{
                    chosenTemplate.fitness = FAKE_PRIMARY_FITNESS;
					List<string> templateIds;
					// When the context has no alternates, alternativeTemplates stays null even
					// though the call returns true.
					if (association_container.GetAlternateTemplates(context, out templateIds))
					{
						alternativeTemplates = ConvertToTemplates(templateIds, template_container);
						foreach(IDocumentTemplate template in alternativeTemplates)
						{
							template.fitness = FAKE_ALTERNATE_FITNESS;
						}
					}

					Log.Notice(PackageID.REPEDIT, "ChooseTemplate found a match: " + chosenTemplate.name);
					return true;
				}
			}

			Log.Notice(PackageID.REPEDIT, "ChooseTemplate failed to match a template.");
			return false;
		}

		/// <summary>
		/// Ids that do not resolve are logged and left out, so the returned container may hold
		/// fewer templates than ids, or none.
		/// </summary>
		public IDocumentTemplateContainer ConvertToTemplates(List<string> templateIds, IDocumentTemplateContainer template_container)
		{
			IDocumentTemplateContainer alternateTemplates = new REPTMPL.DocumentTemplateContainer();
			foreach (string templateId in templateIds)
			{
				IDocumentTemplate alternateTemplate = ConvertToTemplate(templateId, template_container);
				if (alternateTemplate != null)
				{
					alternateTemplates.Add(alternateTemplate, templateId);
				}
				else
				{
					Log.Error(PackageID.REPEDIT, "ConvertToTemplates failed to locate templateId " + templateId);
				}
			}

			return alternateTemplates;
		}

		public IDocumentTemplate ConvertToTemplate(string templateId, IDocumentTemplateContainer template_container)
		{
			return (IDocumentTemplate)template_container.FindByGUID(templateId);
		}
	}
}
