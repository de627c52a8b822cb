/*
 * Supplies a DotNetBar item container that carries extra settings (button size, a multi-line flag,
 * core properties and monitor resolution), together with its design-time support. The designer
 * adds three verbs to the container's menu. They create a medium button, or a nested vertical or
 * horizontal container, inside the selected one. The code serializer writes the container through
 * ItemContainer's own serializer and then edits the generated statements so that the container's
 * AccessibleName equals its Name, adding that assignment when the base output has none.
 */
using System;
using System.CodeDom;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Reflection;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Design;

using UPLib;

namespace Talredex
{
    /// <summary>
    /// These attributes attach the designer verbs and the AccessibleName rewriting below to this
    /// type at design time.
    /// </summary>
    [Designer(typeof(MpItemContainerDesigner))]
    [DesignerSerializer(typeof(MpItemContainerCodeDomSerializer), typeof(CodeDomSerializer))]
    public class WND_MpItemContainer : ItemContainer
    {
        /// <summary>
        /// Plain stored settings; the defaults are large buttons and a single line.
        /// </summary>
        private ImageListContainer.eLogicButtonsSize m_eButtonsSize = ImageListContainer.eLogicButtonsSize.LARGE;
        private bool m_bMultiLines = false;
        /// <summary>
        /// Created together with the container and exposed read-only through CoreProperties, so
        /// callers change its members rather than replace it.
        /// </summary>
        private WND_MpCoreBaseItemPrperties m_mpCoreBaseItemProperties = new WND_MpCoreBaseItemPrperties();
        protected MONITOR_RESOLUTION m_resolution;
        public WND_MpItemContainer()
        {
        }

        public WND_MpCoreBaseItemPrperties CoreProperties
        {
            get
            {
                return m_mpCoreBaseItemProperties;
            }
        }
    
        public UPLib.MONITOR_RESOLUTION Resolution
        {
            get
            {
               return m_resolution;
            }
            set
            {
                m_resolution = value;

            }
        }
        
        public bool MpMultiLine
        {
            get
            {
                return m_bMultiLines;
            }
            set
            {
                m_bMultiLines = value;
            }
        }
        public ImageListContainer.eLogicButtonsSize MpButtonsSize
        {
            set
            {
                m_eButtonsSize = value;
            }
            get
            {
                return m_eButtonsSize;
            }
        }
    }

    /// <summary>
    /// Item container designer
    /// </summary>
    public class MpItemContainerDesigner : ItemContainerDesigner
    {
          public override DesignerVerbCollection Verbs
        {
            get
            {
                // The three MP verbs are inserted at indices 0 to 2, so they appear ahead of the
                // verbs the base designer supplies.
                DesignerVerbCollection collection = base.Verbs;

                collection.Insert(0, new DesignerVerb("Add MP Medium Button", new EventHandler(CreateMediumButton)));
                collection.Insert(1, new DesignerVerb("Add MP Horizontal Container", new EventHandler(CreateMpHorizontalContainer)));
                collection.Insert(2, new DesignerVerb("Add MP Vertical Container", new EventHandler(CreateMpVerticalContainer)));
                return collection;
            }
        }
        protected virtual void CreateMediumButton(object sender, EventArgs e)
        {
            CreateNewItem(typeof(WND_MpMediumButtonItem));
        }
        #region MP - Containers
        /// <summary>
        /// Create a MP vertical container
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CreateMpVerticalContainer(object sender, EventArgs e)
        {
            CreateMpContainer(eOrientation.Vertical);
        }

        /// <summary>
        /// Create a MP horizontal container
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CreateMpHorizontalContainer(object sender, EventArgs e)
        {
            CreateMpContainer(eOrientation.Horizontal);
        }

        /// <summary>
        /// Create a MP container
        /// </summary>
        /// <param name="orientation"></param>
        private void CreateMpContainer(eOrientation orientation)
        {
            BaseItem item = (BaseItem)Component;

            IDesignerHost designer = GetService(typeof(IDesignerHost)) as IDesignerHost;
            IComponentChangeService change = GetService(typeof(IComponentChangeService)) as IComponentChangeService;

            // Without a designer host, a component or a change service, nothing is created and the
            // method returns silently.
            if (designer == null || item == null || change == null)
                return;
            // m_CreatingItem is a field of the base designer and stays true for the whole
            // creation; the finally block clears it even if creation throws.
            m_CreatingItem = true;
            ItemContainer itemContainer = null;

            // Grouping the steps in one transaction lets the designer treat creating, configuring
            // and adding the container as a single action.
            DesignerTransaction transaction = designer.CreateTransaction("New DotNetBar Item Container");
            try
            {

                // Creating the container through the host gives it a site and a name, so it is
                // serialized into the form's code.
                itemContainer = designer.CreateComponent(typeof(WND_MpItemContainer)) as WND_MpItemContainer;
                // Setting the orientation through its property descriptor rather than directly
                // lets the designer see the change.
                TypeDescriptor.GetProperties(itemContainer)["LayoutOrientation"].SetValue(itemContainer, orientation);
                // The changing and changed notifications around the Add let the designer mark the
                // parent as modified so that its SubItems are serialized again.
                change.OnComponentChanging(item, TypeDescriptor.GetProperties(itemContainer)["SubItems"]);
                item.SubItems.Add(itemContainer);
                change.OnComponentChanged(item, TypeDescriptor.GetProperties(itemContainer)["SubItems"], null, null);
                
                
            }
            finally
            {
                if (!transaction.Canceled) transaction.Commit();
                m_CreatingItem = false;
            }

            // Recomputes the layout so the new container appears at once.
            RecalcLayout();
        }
        #endregion
    }

    /// <summary>
    /// Serializes the container through the base serializer and sets its AccessibleName
    /// to the name of the component.
    /// </summary>
    internal class MpItemContainerCodeDomSerializer : CodeDomSerializer
    {
        public override object Deserialize(IDesignerSerializationManager manager, object codeObject)
        {
            // Reading needs no special handling, because the serializer registered for
            // ItemContainer, the base type, does all of the work.
            CodeDomSerializer baseSerializer =
                    (CodeDomSerializer)manager.GetSerializer(typeof(WND_MpItemContainer).BaseType,
                                     typeof(CodeDomSerializer));
            return baseSerializer.Deserialize(manager, codeObject);
        }
        public override object Serialize(IDesignerSerializationManager manager, object value)
        {
            string name = null;
            string propertyValue = null;
            //////////////////////////////////////////////////////////////////////////
            // Get Name property from control (this is the control name that
            // user see in code editor).
            PropertyDescriptorCollection collection = TypeDescriptor.GetProperties(value);
            PropertyDescriptor item = collection["Name"];
            // Name is the identifier the designer uses for the field in generated code. A null or
            // empty name leaves propertyValue null, which turns off the AccessibleName edits.
            name = (string)item.GetValue(value);

            if ((name != null) && (name != ""))
            {
                propertyValue = name;
            }
            //////////////////////////////////////////////////////////////////////////
            CodeDomSerializer baseSerializer =
                (CodeDomSerializer)manager.GetSerializer(typeof(WND_MpItemContainer).BaseType,
                typeof(CodeDomSerializer));
            // Results from the base serializer that are not a statement collection are returned
            // unchanged.
            object codeObject = baseSerializer.Serialize(manager, value);
            CodeStatementCollection statements = codeObject as CodeStatementCollection;

            if (codeObject is CodeStatementCollection)
            {
                bool bSetProperty = false;

                foreach (CodeStatement collectionItem in statements)
                {
                    CodeAssignStatement as1 = collectionItem as CodeAssignStatement;
                    if (as1 != null)
                    {
                        CodePropertyReferenceExpression rightProperty = as1.Left as CodePropertyReferenceExpression;

                        // Matches any assignment whose target is a property called AccessibleName,
                        // on any object; each match gets the quoted name as its value.
                        if (rightProperty != null)
                        {
                            // AccessibleName:
                            if (rightProperty.PropertyName == @"AccessibleName")
                            {
                                //////////////////////////////////////////////////////////////////////////
                                if ((propertyValue != null) && (propertyValue != ""))
                                {
                                    // The name is inserted as raw source text wrapped in quotes,
                                    // so layoutPresetsContainer becomes the literal
                                    // "layoutPresetsContainer".
                                    as1.Right = new CodeSnippetExpression("\"" + propertyValue + "\"");
                                }
                                // Counts as found even when the name is empty, and that then stops
                                // the assignment below from being added.
                                bSetProperty = true;
                            }
                        }
                    }
                }
                //////////////////////////////////////////////////////////////////////////
                // Add comments.
                statements.Insert(0, new CodeCommentStatement(""));
                string commentText = "Qualerex Auto Comment - This comment was added to this object by qualerex custom serializer.";
                CodeCommentStatement commentStatement = new CodeCommentStatement(commentText);
                // An empty comment line and then the fixed comment are placed at the top of the
                // container's statements on every serialization.
                statements.Insert(1, commentStatement);
                //
                // If at this point the AccessibleName property was not set (because it wasn't in the original code)
                // try to set it now manually.
                //													
                if (!bSetProperty && propertyValue != null && propertyValue != "")
                {
                    // When the base output has no AccessibleName assignment, one is appended; for
                    // a container named layoutPresetsContainer this emits
                    // this.layoutPresetsContainer.AccessibleName = "layoutPresetsContainer".
                    CodeFieldReferenceExpression exper = new CodeFieldReferenceExpression(
                        new CodeThisReferenceExpression(), name);
                    CodePropertyReferenceExpression leftRightProperty =
                        new CodePropertyReferenceExpression(exper, "AccessibleName");

                    CodeAssignStatement assignStatement = new CodeAssignStatement(
                        leftRightProperty,
                        new CodeSnippetExpression("\"" + propertyValue + "\""));
                    statements.Add(assignStatement);
                }
            }
            return codeObject;
        }
    }

    /// <summary>
    /// Item designer
    /// </summary>
    public class MpLabelItemDesigner : SimpleBaseItemDesigner
    {
    }
}
