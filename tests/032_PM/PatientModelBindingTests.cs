/*
 * Loads the sample patient tree into PM_BaseNodeBindingWrapper and checks how exploring and
 * detaching nodes appear as binding-list events, fields and child rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using PM;
using XNODELib;
using Xunit;

namespace Tests.PM
{
    public class PatientModelBindingTests
    {
        /// <summary>
        /// CallerFilePath supplies this source file's path at compile time, so the sample file is
        /// found two folders above the source folder rather than in the build output.
        /// </summary>
        private static PM_BaseNodeBindingWrapper LoadModel([CallerFilePath] string sSource = "")
        {
            string sPath = Path.Combine(Path.GetDirectoryName(sSource), "..", "..", "sample", "patients.xml");
            return new PM_BaseNodeBindingWrapper(XNODE_ModelTree.Load(sPath));
        }

        [Fact]
        public void ExploredNodeBringsChildrenFieldsAndEventsToTheList()
        {
            PM_BaseNodeBindingWrapper model = LoadModel();
            // The root is explored first so that model[0], the first patient, exists.
            model.Explore();
            PM_BaseNodeBindingWrapper patient = model[0];
            var seen = new List<string>();
            // The handlers are attached before the patient's Explore, so the start, the three
            // ItemAdded events and the end are all recorded.
            patient.ExploreStarted += i => seen.Add("started");
            patient.ListChanged += (s, e) => seen.Add(e.ListChangedType + " " + e.NewIndex);
            patient.ExploreEnded += i => seen.Add("ended");

            patient.Explore();
            patient.Explore(); // children known: no second fetch

            Assert.Equal(new[] { "started", "ItemAdded 0", "ItemAdded 1", "ItemAdded 2", "ended" }, seen);
            Assert.Equal("Doe^Jane", patient.GetField("PATIENTS_NAME", -1));
            Assert.Equal(XNODE_NodeType.XNODE_NT_ORDER, patient[2].NodeType);
            Assert.Same(patient[0], patient.GetPrimaryStudy());
            Assert.Equal(1, patient[0].IsPrimary());
            // The second study is expected to sort before the first by STUDY_DATE.
            Assert.True(patient[1].CompareByTag(patient[0], "STUDY_DATE") < 0);

            ((XNODE_Node)patient[1].XNode).set_Field("STUDY_COLOR", "2");
            // Setting a field on the underlying node raises ItemChanged for that row's index, 1.
            Assert.Equal("ItemChanged 1", seen[seen.Count - 1]);
        }

        [Fact]
        public void DetachNodeWarnsFirstThenRemovesTheRowWithItsChildren()
        {
            PM_BaseNodeBindingWrapper model = LoadModel();
            model.Explore();
            PM_BaseNodeBindingWrapper patient = model[0];
            patient.Explore();
            PM_BaseNodeBindingWrapper study = patient[0];
            study.Explore();
            var seen = new List<string>();
            // The count is logged in the handler to show that the row is still present (3) when
            // the warning fires.
            patient.BeforeItemDeleted += i => seen.Add("before " + i + " " + patient.Count);
            patient.ListChanged += (s, e) => seen.Add(e.ListChangedType + " " + e.NewIndex);

            // Detaching row 0 empties the study, removes its node's listener and drops the count
            // from 3 to 2.
            patient.OnDetachNode(0);

            Assert.Equal(new[] { "before 0 3", "ItemDeleted 0" }, seen);
            Assert.Empty(study);
            Assert.Null(study.XNode.ModelTreeListener);
            Assert.Equal(2, patient.Count);
        }
    }
}
