using System;

using System.ComponentModel;


namespace REPINFRA
{
	#region ITemplateContainerBase
	/// <summary>
	/// Interface representing the base functionality of a template container
	/// </summary>
	/// <seealso cref="REPINFRA.ITemplateContainer"/>
	/// <seealso cref="REPINFRA.IMasterTemplateContainerBase"/>
	/// <seealso cref="REPINFRA.IPreliminaryMasterTemplateContainer"/>
	/// <seealso cref="REPINFRA.IPreliminaryMasterTemplateContainer"/>
	public interface ITemplateContainerBase : IBindingList
	{
        /// <summary>
        /// Call this before Load so the container knows which user's templates to use.
        /// </summary>
        TemplateError Init(string userId);
        /// <summary>
        /// Same, for the application, user and group whose configuration names the templates.
        /// </summary>
        TemplateError Init(string application, string user, string group);
		/// <summary>
		/// This method is used to load the templates (and containers) inside this container.
		/// </summary>
		/// <remarks><see cref="REPINFRA.TemplateError"/>For return codes.</remarks>
		/// <returns>A <see cref="REPINFRA.TemplateError"/> describing the result of the operation.</returns>
        TemplateError Load();

		/// <summary>
		/// This method is used to save a given template.
		/// </summary>
		/// <remarks><see cref="REPINFRA.TemplateError"/>For return codes.</remarks>
		/// <param name="template">Template to save</param>
		/// <returns>A <see cref="REPINFRA.TemplateError"/> describing the result of the operation.</returns>
        TemplateError Save(ITemplateBase template);

		/// <summary>
		/// This method is used to delete the given template from this container.
		/// </summary>
		/// <remarks><see cref="REPINFRA.TemplateError"/>. For return codes.</remarks>
		/// <param name="template">Target template to delete</param>
		/// <returns>A <see cref="REPINFRA.TemplateError"/> describing the result of the operation.</returns>
        TemplateError Delete(ITemplateBase template);

		/// <summary>
		/// Rename a given template.
		/// </summary>
		/// <remarks><see cref="REPINFRA.TemplateError"/>For return codes.</remarks>
		/// <param name="template">The template to rename</param>
		/// <param name="newName">The new name for the template</param>
		/// <returns>A <see cref="REPINFRA.TemplateError"/> describing the result of the operation.</returns>
        TemplateError Rename(ITemplateBase template, string newName);

		/// <summary>
		/// This method is used to add a given template to this container. 
		/// </summary>
		/// <remarks>If a guid is given, the template will be assigned this one.<see cref="REPINFRA.TemplateError"/>For return codes.</remarks>
		/// <param name="template">The template to add.</param>
		/// <param name="guid">Guid</param>
		/// <returns>A <see cref="REPINFRA.TemplateError"/> describing the result of the operation.</returns>
        TemplateError Add(ITemplateBase template, string guid);

		/// <summary>
		/// Checks if a template with the specified name exists in the template container or its child containers
		/// </summary>
		/// <param name="template_name">The name of the template</param>
		/// <returns>A 'bool' indicating if such a template exists (found)</returns>
		bool ContainsKey(string template_name);

		/// <summary>
		/// Gets the template with the given name
		/// </summary>
		/// <param name="template_name">The name of the template</param>
		/// <returns>The template if found;<br/>
		/// null otherwise</returns>
	    ITemplateBase Find(string template_name);

		/// <summary>
		/// Gets the template with the given GUID 
		/// </summary>
		/// <param name="guid">The GUID of the template</param>
		/// <returns>The template if found;<br/>
		/// null otherwise</returns>
		ITemplateBase FindByGUID (string guid);

		/// <summary>
		/// Event raised when the container is done loading.
		/// </summary>
		event EventHandler containerLoaded;
		
		/// <summary>
		/// Grammar used in this container
		/// </summary>
		string grammar { get; }

		/// <summary>
		/// Category of this container (ie: templates)
		/// </summary>
		string category { get; }

		/// <summary>
		/// Template container scope
		/// </summary>
		/// <seealso cref="REPINFRA.TemplateScope"/>
		TemplateScope Scope { get; set;}

		/// <summary>
		/// Ends the session for this container; the return value is a TemplateError code.
		/// </summary>
		TemplateError CloseSession();

        /// <summary>
        /// Creates an empty template in the given format; it is not yet added to the container.
        /// </summary>
        ITemplateBase Create(enSerializeFormat serializeFormat);

        /// <summary>
        /// Removes every template from the container.
        /// </summary>
        TemplateError ClearTemplates();

		/// <summary>
		/// Template conditions serializer interface
		/// </summary>
		/// <seealso cref="REPINFRA.ITemplateConditionSerializer"/>
		ITemplateConditionSerializer TemplateConditionSerializer{ set;}

		/// <summary>
		/// Called whenever a container has changed (item added or removed, item's property has changed)
		/// </summary>
		event ContainerChangedEventHandler ContainerChanged;
	}
	#endregion
}
