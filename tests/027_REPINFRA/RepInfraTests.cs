/*
 * Tests the reporting infrastructure in three areas. The first is command dispatch, both through a
 * multicast delegate and through a tree of handlers. The second is a set of conversion helpers for
 * colours, recognizers, dictation states, shortcut keys and review data, along with the WordML XML
 * helpers. The third is the singletons that read configuration: the audio factory, the microphone
 * manager, the schema manager and colour coding. The small IMic and IRepContext implementations at
 * the top let the microphone tests raise button presses and switch the dictation state by hand.
 * The configuration tests share the "CFG store" collection and give each test a fresh settings
 * folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using Infra;
using REPINFRA;
using Xunit;

namespace Tests.REPINFRA
{
    /// <summary>
    /// Press raises MicEvent synchronously, so whatever subscribed during MicManager.Init has
    /// already reacted when Press returns. Active records the last Activate or Deactivate call.
    /// </summary>
    public class FakeMic : IMic
    {
        public event MicEventHandler MicEvent;
        public bool Active;
        public void InitMic() { }
        public void Activate() { Active = true; }
        public void Deactivate() { Active = false; }
        public void Close() { }
        public void SetLed(bool isOn, MicLedColor color) { }
        public void Press(int button) { MicEvent(this, new MicEventArgs(button)); }
    }

    /// <summary>
    /// dictationState is settable so a test can change it between button presses. The StateChanged
    /// accessors discard subscribers, so this context never raises that event. User and Group are
    /// fixed.
    /// </summary>
    public class FakeContext : IRepContext
    {
        public DictationState dictationState { get; set; }
        public DictationState intermediateState { get; set; }
        public event StateChangedHandler StateChanged { add { } remove { } }
        public IOD_MsgWrapper primaryStudy { get { return null; } }
        public string CurrentStatus { get; set; }
        public string User { get { return "ann"; } }
        public string Group { get { return "radiology"; } }
        public void Commit() { }
        public IntPtr NativeContext { get { return IntPtr.Zero; } }
    }

    /// <summary>
    /// Each call appends Name to the shared Seen list before anything else, so the list records the
    /// visiting order. When Handles is true it marks the event handled, and then base.HandleCommand
    /// decides whether to continue into its own children.
    /// </summary>
    public class RecordingHandler : BaseHandler
    {
        public List<string> Seen;
        public string Name;
        public bool Handles;
        public override void HandleCommand(object o, BaseEventArgs e)
        {
            Seen.Add(Name);
            if (Handles)
                e.handled = true;
            base.HandleCommand(o, e);
        }
        /// <summary>
        /// The override is empty, so this handler does no button setup.
        /// </summary>
        protected override void init_button_manager() { }
    }

    public class RepInfraTests
    {
        [Fact]
        public void Commands_HandleCommand_CallsTheLastSubscriberFirst_UntilHandled()
        {
            // Three subscribers are added in the order first, second, third, and the second marks
            // the event handled.
            List<string> seen = new List<string>();
            ReportingEventHandler ev = (o, e) => seen.Add("first");
            ev += (o, e) => { seen.Add("second"); e.handled = true; };
            ev += (o, e) => seen.Add("third");

            BaseEventArgs args = new BaseEventArgs(Command.WORKFLOW_CANCEL_TRANSITION, CommandOrigin.COMMAND_ORIGIN_USER);
            Commands.HandleCommand(ev, this, args);

            // Dispatch starts from the last subscriber and stops once the event is handled. So
            // "third" runs, then "second", and "first" never runs. The origin given in the
            // constructor is left unchanged.
            Assert.Equal(new[] { "third", "second" }, seen);
            Assert.Equal(CommandOrigin.COMMAND_ORIGIN_USER, args.commandOrigin);
        }

        [Fact]
        public void BaseHandler_StopsAtTheFirstHandlingChild_UnlessBroadcast()
        {
            List<string> seen = new List<string>();
            RecordingHandler root = new RecordingHandler { Seen = seen, Name = "root" };
            root.AddHandler(new RecordingHandler { Seen = seen, Name = "a", Handles = true });
            root.AddHandler(new RecordingHandler { Seen = seen, Name = "b" });

            // The root records itself and then visits its children in the order added. Child "a"
            // handles the event, so "b" is not reached.
            root.HandleCommand(this, new BaseEventArgs("reporting.save"));
            Assert.Equal(new[] { "root", "a" }, seen);

            seen.Clear();
            // With the second constructor argument true, the event is broadcast, and "b" is
            // visited even though "a" handled it.
            root.HandleCommand(this, new BaseEventArgs("reporting.save", true));
            Assert.Equal(new[] { "root", "a", "b" }, seen);
        }

        [Fact]
        public void Utilities_ConvertColoursRecognizersShortcutsAndReviewData()
        {
            // The string is read as AARRGGBB, so "FF0000FF" is opaque blue. The name "Maroon" is
            // accepted directly. "00000000" gives the fallback colour named in the second
            // argument.
            Assert.Equal(Color.FromArgb(255, 0, 0, 255).ToArgb(), Util.CreateColorFromString("FF0000FF", "Red").ToArgb());
            Assert.Equal(Color.Maroon, Util.CreateColorFromString("Maroon", "Red"));
            Assert.Equal(Color.Red, Util.CreateColorFromString("00000000", "Red"));
            Assert.Equal(RecognizerType.DictationOnly, Util.TextToRecognizerType("dictation_only"));
            // Converting a state to text and back must return the same state.
            Assert.Equal(DictationState.Recording, Util.TextToDictationState(Util.DictationStateToText(DictationState.Recording)));

            Assert.Equal(Keys.Control | Keys.F5, ShortcutKeysUtil.ConvertStringToShortcutKeys("Ctrl+F5"));
            Assert.Equal("F5", ShortcutKeysUtil.ConvertShortcutKeysToString(Keys.F5));

            ReviewData review = new ReviewData("ann", new HashSet<string> { "bob" }) { Grade = "2", Note = "ok" };
            // Serializing and then deserializing must keep the grade and the set of reviewed
            // users.
            ReviewData back = ReviewData.DesirilizeReviewData(ReviewData.SerializeReviewData(review));
            Assert.Equal("2", back.Grade);
            Assert.Contains("bob", back.ReviewdUsers);

            string single = "<w:body xmlns:w=\"" + XmlUtil.WORDML_SCHEMA + "\"><w:p><w:r><w:t>x</w:t></w:r></w:p></w:body>";
            string two = single.Replace("</w:p>", "</w:p><w:p/>");
            Assert.True(XmlUtil.HasSchema(single, XmlUtil.WORDML_SCHEMA));
            Assert.False(XmlUtil.IsBlockContent(single));
            // A fragment with one WordML paragraph is not block content. Adding a second paragraph
            // makes it block content.
            Assert.True(XmlUtil.IsBlockContent(two));
        }

        [Fact]
        public void IsBlockContent_CountsParagraphs_OfWordMLInTheDefaultNamespace()
        {
            // The namespace is declared as the default, without a prefix, so paragraphs must be
            // recognised by namespace and not by the "w:" prefix.
            string single = "<body xmlns=\"" + XmlUtil.WORDML_SCHEMA + "\"><p><r><t>x</t></r></p></body>";
            Assert.False(XmlUtil.IsBlockContent(single));
            Assert.True(XmlUtil.IsBlockContent(single.Replace("</p>", "</p><p/>")));
        }

        [Fact]
        public void InsertStringToNode_LeavesTheFirstParagraph_WithTheNewTextOnly()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<w:wordDocument xmlns:w=\"" + XmlUtil.WORDML_SCHEMA + "\"><w:body><w:p><w:r><w:t>a</w:t></w:r><w:r><w:t>b</w:t></w:r></w:p><w:p>d</w:p><w:p>e</w:p></w:body><w:x>c</w:x></w:wordDocument>");
            XmlUtil.InsertStringToNode("new", doc.CreateNavigator().SelectSingleNode("//*[local-name()='body']"), XmlUtil.GetXmlSchemas(doc.OuterXml));
            // Worked case: inside body, the runs "a" and "b" of the first paragraph become "new"
            // and the paragraphs "d" and "e" are removed. The element outside body keeps "c",
            // which gives "newc".
            Assert.Equal("newc", doc.DocumentElement.InnerText);
        }

        [Fact]
        public void InsertToNode_OfADocumentWithoutWordML_WritesPlainTextOnly()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<report><text>x</text></report>");
            XPathNavigator text = doc.CreateNavigator().SelectSingleNode("/report/text");
            // The document declares no WordML namespace, which GetXmlSchemas reflects for both
            // calls.
            XmlUtil.InsertXmlToNode("<w:wordDocument xmlns:w=\"" + XmlUtil.WORDML_SCHEMA + "\"><w:body/></w:wordDocument>", text, XmlUtil.GetXmlSchemas(doc.OuterXml));
            XmlUtil.InsertStringToNode("new", text, XmlUtil.GetXmlSchemas(doc.OuterXml));
            // The exact OuterXml shows that after both insertions the text element holds only
            // "new" and no WordML elements.
            Assert.Equal("<report><text>new</text></report>", doc.OuterXml);
        }
    }

    [Collection("CFG store")]
    public class RepInfraConfigurationTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the shared folder
        /// before the constructor redirects it.
        /// </summary>
        readonly string m_saved = CFGLib.CFG_Store.SettingsFolder;
        /// <summary>
        /// Reads and writes through this tree go to whichever folder the store currently points at,
        /// which during a test is the temporary one.
        /// </summary>
        readonly CFGLib.CFG_ITree m_cfg = new CFGLib.CFG_CFGClass();

        public RepInfraConfigurationTests()
        {
            // Each test instance gets its own GUID-named folder. xUnit builds a new instance per
            // test, so tests never see each other's settings.
            string dir = Path.Combine(Path.GetTempPath(), "repinfra-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            CFGLib.CFG_Store.SettingsFolder = dir;
        }

        public void Dispose()
        {
            // Restores the folder saved at construction, so classes that run later in the
            // collection see the shared store again.
            CFGLib.CFG_Store.SettingsFolder = m_saved;
        }

        [Fact]
        public void AudioFactory_FindsTheConfiguredMicrophone_AndReportsTheMissingInterfaces()
        {
            // The microphone class is configured by its full type name, which Init is expected to
            // turn into a FakeMic.
            m_cfg.set_Value(@"imaginet\system\applications\mediprime\reports\audio\mic\class", typeof(FakeMic).FullName);
            // The singleton keeps devices found by earlier users in these four fields. They are
            // cleared so that Init looks them up again from the configuration written above.
            foreach (string field in new[] { "m_Mic", "m_Recorder", "m_Speech", "m_Transcriber" }) // the process's editors found theirs before
                typeof(AudioFactory).GetField(field, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(AudioFactory.Instance, null);

            AudioFactory.Instance.Init(@"reports\audio", "ann", "radiology", "mediprime");

            Assert.IsType<FakeMic>(AudioFactory.Instance.Mic);
            Assert.Null(AudioFactory.Instance.Recorder);
            // Only a microphone is configured, so Recorder stays null and InterfacesInitialized
            // reports false.
            Assert.False(AudioFactory.Instance.InterfacesInitialized());
        }

        [Fact]
        public void MicManager_MapsAButtonToACommand_FromTheUsersMapping()
        {
            string model = MicrophoneTypeHelper.FromType(enMicrophoneType.ZENTEVIK_SPEECH_MIKE);
            foreach (string level in new[] { @"system", @"users\ann" })
            {
                // The same mapping is written at system level and at the user level for ann. The
                // two differ only in the command for button 3: the user level maps it to
                // "dictation.play".
                string path = @"drarelix\" + level + @"\applications\mediprime\reports\mic mapping\" + model + @"\rcg1\";
                m_cfg.set_Value(path + "name", "dictation");
                m_cfg.set_Value(path + @"state1\name", "idle");
                m_cfg.set_Value(path + @"state1\map1\source_id", "3");
                m_cfg.set_Value(path + @"state1\map1\target_id", level == "system" ? "dictation.record" : "dictation.play");
                // Source -1 maps to "dictation.stop". No button press in this test sends -1, so
                // that command never appears.
                m_cfg.set_Value(path + @"state1\map2\source_id", "-1");
                m_cfg.set_Value(path + @"state1\map2\target_id", "dictation.stop");
            }
            FakeMic mic = new FakeMic();
            FakeContext context = new FakeContext { dictationState = DictationState.Idle, intermediateState = DictationState.Initialized };
            List<string> commands = new List<string>();
            ReportingEventHandler handler = (o, e) => commands.Add(e.cmdId);

            // a speech editor of the process left its recognizer, which a new mapping keeps
            typeof(MicManager).GetField("m_mapper", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(MicManager.Instance, null);
            MicManager.Instance.Init(context, mic, "ann", "radiology", model);
            MicManager.Instance.OnCommand += handler;
            try
            {
                // Button 3 in the idle state sends the user's "dictation.play", which overrides
                // the system's "dictation.record". Button 4 has no mapping and adds nothing.
                mic.Press(3);
                mic.Press(4);
                context.dictationState = DictationState.Recording;
                // Only an "idle" state is mapped, so button 3 while recording produces no command.
                mic.Press(3);
            }
            finally
            {
                // The handler is removed in a finally block because MicManager.Instance outlives
                // this test.
                MicManager.Instance.OnCommand -= handler;
            }

            // The expected result is that Init activated the microphone and that exactly one
            // command was sent.
            Assert.True(mic.Active);
            Assert.Equal(new[] { "dictation.play" }, commands);
        }

        [Fact]
        public void SchemaManager_LoadsTheSections_AndSavesAnAddedOne()
        {
            string root = SchemaManager.SchemaLibraryRoot + @"\lanvirio\";
            m_cfg.set_Value(root + "name", "Lanvirio");
            m_cfg.set_Value(root + @"findings\name", "Findings");
            m_cfg.set_Value(root + @"findings\code", "F1");
            // This section has a name but no code, and the lookup below expects it to be left out
            // when the library loads.
            m_cfg.set_Value(root + @"nocode\name", "Orphan");

            SchemaManager.Instance.Load();
            SchemaManager.triplet_list found;
            // NameLookup searches by section name and returns the matching entries; here
            // "Findings" gives the entry with code "F1".
            Assert.True(SchemaManager.Instance.NameLookup("Findings", out found));
            Assert.Equal("F1", found[0].code);
            Assert.False(SchemaManager.Instance.NameLookup("Orphan", out found));

            SchemaManager.triplet added = new SchemaManager.triplet("Lanvirio", "I1", "Impression");
            SchemaManager.Instance.Add(added);
            SchemaManager.Instance.Save(added);
            // The store is reloaded between Save and the read, so the assertion checks the value
            // the store gives back after the reload. That value lives under the added section's
            // name and then its code.
            CFGLib.CFG_Store.Reload();
            Assert.Equal("Impression", m_cfg.get_Value(SchemaManager.SchemaLibraryRoot + @"\Lanvirio\I1\name"));
        }

        [Fact]
        public void ColorCoding_WriteThenRead_KeepsTheAreaColours_AndTheEditorConfigurationPrintsThem()
        {
            ColorCodingContainer container = new ColorCodingContainer();
            container.Map(new ColorCodingAttributes(ColorCodingAreaType.AREA_AUTOTEXT, false, Color.Navy, Color.Yellow));
            ColorCodingSerializer serializer = new ColorCodingSerializer();
            // Only the autotext area is written, with no colour applied, navy text and yellow
            // background.
            serializer.Write(@"imaginet\users\ann\applications\mediprime\reports\color coding", container);

            CFGLib.CFG_Store.Reload();
            ColorCodingContainer read = serializer.Read(m_cfg.get_SubTree(@"imaginet\users\ann\applications\mediprime\reports\color coding"));
            ColorCodingAttributes autotext = read.GetAttributes(ColorCodingAreaType.AREA_AUTOTEXT);
            Assert.False(autotext.ApplyColor);
            Assert.Equal(Color.Yellow.ToArgb(), autotext.BackColor.ToArgb());
            // The replaced-field area was never written, yet it comes back with a light-cyan
            // background from the read.
            Assert.Equal(Color.LightCyan.ToArgb(), read.GetAttributes(ColorCodingAreaType.AREA_REPLACED_SR_FIELD).BackColor.ToArgb());

            bool initialized = false;
            EventHandler onInit = (o, e) => initialized = true;
            ComponentInfra.Instance.EditorConfigurationInitialized += onInit;
            // The handler is attached only around Initialize, so initialized shows that this call
            // raised EditorConfigurationInitialized.
            ComponentInfra.Instance.Initialize(null, null, null, null);
            ComponentInfra.Instance.EditorConfigurationInitialized -= onInit;
            Assert.True(initialized);

            ColorCodingConfigurationBase config = new ColorCodingConfigurationBase(read, true, Color.White, Color.Black,
                false, true, false, false, default(enSelectionBackgroundColor), Color.Pink, false);
            string printed = ComponentInfra.PropertiesToString(config);
            // The printed text is expected to contain a property name followed by "is True",
            // coming from one of the true flags passed to the constructor.
            Assert.Contains("AlwaysRemoveColorsOnSign is True", printed);
        }
    }
}
