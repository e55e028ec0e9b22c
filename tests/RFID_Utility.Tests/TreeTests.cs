/*
 * Tests that build the settings tree from the static state in MyFunction and the My_RunRFID
 * setting, then compare the TreeView's texts, child TabIndex lists, image indexes and Tag data
 * with fixed values. Every test writes shared static fields, so the constructor resets them and
 * the assembly attribute turns off parallel runs; otherwise one test's flags would leak into
 * another's build. Small helpers fill row 1 of SetTabParameter, build a fresh tree, look up
 * strings and read each node's TabIndex. Some tests change state between builds in one method to
 * compare variants.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RFID_Utility.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RFID_Utility.Tests
{
	public class TreeTests
	{
		/// <summary>
		/// xUnit makes a new instance for each test, so Reset runs before every test.
		/// </summary>
		public TreeTests()
		{
			Reset();
		}

		/// <summary>
		/// Puts MyFunction and the setting back to their start values.
		/// </summary>
		static void Reset()
		{
			// Length counts all 3 × 1960 elements, so every row is cleared, not just the first.
			Array.Clear(MyFunction.SetTabParameter, 0, MyFunction.SetTabParameter.Length);
			Array.Clear(MyFunction.CheckTabIsLoad, 0, MyFunction.CheckTabIsLoad.Length);
			MyFunction.SourceTableLoad = MyFunction.bRunSetOccultation = MyFunction.bRunSetBlock = 0;
			MyFunction.bRunSetAdvanced = MyFunction.MyAutoRun_Type = MyFunction.IsRun_RFID_Type = 0;
			MyFunction.WriteTagS = MyFunction.NameTagS = MyFunction.IsNew_Read = false;
			MyFunction.FirmwareVersion = "";
			// My_RunRFID has no setter, so it is written through the settings indexer; 1 selects
			// the HF branch.
			Settings.Default["My_RunRFID"] = 1;
		}

		/// <summary>
		/// Takes index/value pairs: Set(103, 1, 100, 1) writes 1 to SetTabParameter[1, 103] and
		/// SetTabParameter[1, 100]. Values are cast to byte, so 256 would store 0.
		/// </summary>
		static void Set(params int[] IndexValue)
		{
			for (int i = 0; i < IndexValue.Length; i += 2)
				MyFunction.SetTabParameter[1, IndexValue[i]] = (byte)IndexValue[i + 1];
		}

		static TreeView Build()
		{
			var ObjTree = new TreeView();
			// A new My_TreeNode and menu strip for each build, so only static state carries from
			// one build to the next.
			new My_TreeNode().Create_TreeNode(ObjTree, new ContextMenuStrip());
			return ObjTree;
		}

		static string S(int Index)
		{
			return MyFunction.LanguageCollectStr[Index];
		}

		static short Tab(TreeNode Node)
		{
			// Unboxes the Tag, so every node these helpers touch must carry a SetTagArray or the
			// cast throws.
			return ((MyFunction.SetTagArray)Node.Tag).TabIndex;
		}

		static short[] Tabs(TreeNode Node)
		{
			// Direct children only, in display order.
			return Node.Nodes.Cast<TreeNode>().Select(Tab).ToArray();
		}

		/// <summary>
		/// Pre-order walk: each node comes before its whole subtree.
		/// </summary>
		static IEnumerable<TreeNode> All(TreeNodeCollection Nodes)
		{
			foreach (TreeNode Node in Nodes)
			{
				yield return Node;
				foreach (var Child in All(Node.Nodes))
					yield return Child;
			}
		}

		[Fact]
		public void StartOpensOneWindowWithTheTree()
		{
			Form[] Forms = null;
			Control[] Controls = null;
			// Application.Run blocks until the window closes, so the checks are taken in an Idle
			// handler once the message loop runs; it unhooks itself to fire once, snapshots forms
			// and controls, then closes the form so Run returns.
			EventHandler OnIdle = null;
			OnIdle = (sender, e) =>
			{
				Application.Idle -= OnIdle;
				Forms = Application.OpenForms.Cast<Form>().ToArray();
				Controls = Forms[0].Controls.Cast<Control>().ToArray();
				Forms[0].Close();
			};
			Application.Idle += OnIdle;
			// Main gets an empty args array, so no parameter file is loaded.
			typeof(My_TreeNode).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
			Assert.Equal("RFID Utility", Assert.Single(Forms).Text);
			var ObjTree = (TreeView)Assert.Single(Controls);
			Assert.Equal(DockStyle.Fill, ObjTree.Dock);
			Assert.Equal(new[] { "RFID reader", "HF reader", "General options" }, ObjTree.Nodes.Cast<TreeNode>().Select(n => n.Text));
			Assert.True(ObjTree.Nodes[1].IsExpanded);
		}

		[Fact]
		public void HfReaderBranch()
		{
			Set(103, 1, 100, 1);
			MyFunction.MyAutoRun_Type = 2;
			var ObjTree = Build();
			Assert.Equal(S(100), ObjTree.Nodes[0].Text);
			var Reader = ObjTree.Nodes[1];
			Assert.Equal(S(128), Reader.Text);
			// 11002 and 11007 are at or above 1960, the size of the parameter arrays, so they mark
			// grouping nodes rather than parameters.
			Assert.Equal(new short[] { 100, 103, 11002, 110, 11007 }, Tabs(Reader));
			Assert.Equal(new short[] { 1006, 1008 }, Tabs(Reader.Nodes[1]));
			Assert.Equal(new short[] { 107, 108, 1955 }, Tabs(Reader.Nodes[2]));
			Assert.Equal(S(141), Reader.Nodes[4].Text);
			Assert.Equal(S(102), ObjTree.Nodes[2].Text);
		}

		[Fact]
		public void Parameter100Of2ForcesParameter103To0()
		{
			Set(100, 2, 103, 1);
			MyFunction.MyAutoRun_Type = 2;
			var ObjTree = Build();
			// The build writes back into the table: with parameter 100 at 2, parameter 103 is
			// stored as 0 and its subtree stays empty.
			Assert.Equal(0, MyFunction.SetTabParameter[1, 103]);
			Assert.Empty(ObjTree.Nodes[1].Nodes[1].Nodes);
			Assert.Equal(new short[] { 1920, 130, 132, 140, 142, 134, 190, 1937 }, Tabs(ObjTree.Nodes[1].Nodes[4]));
		}

		[Fact]
		public void TagTypeSubtrees()
		{
			MyFunction.NameTagS = true;
			MyFunction.bRunSetBlock = 1;
			Set(110, 1, 111, 1, 112, 1, 113, 1, 103, 1, 220, 1, 238, 1, 241, 1, 251, 1);
			var TagTypes = Build().Nodes[1].Nodes[3];
			// Each enabled type among 110 to 113 yields string 158 followed by its own string, 137
			// to 140.
			Assert.Equal(new[] { 137, 138, 139, 140 }.Select(i => S(158) + S(i)), TagTypes.Nodes.Cast<TreeNode>().Select(n => n.Text));
			var Section = TagTypes.Nodes[0].Nodes[0];
			Assert.Equal(S(170), Section.Text);
			Assert.Equal(new[] { S(159), S(160), S(161) + " : 00,0A," }, Section.Nodes.Cast<TreeNode>().Select(n => n.Text));
			Assert.Equal(new short[] { 1290, 1320, 1340, 1370, 1400 }, Tabs(TagTypes.Nodes[1]));
		}

		[Fact]
		public void DisabledTagTypeLeavesNoGap()
		{
			MyFunction.NameTagS = true;
			Set(111, 1, 113, 1);
			var TagTypes = Build().Nodes[1].Nodes[3];
			// Only types 111 and 113 are enabled, and their nodes follow each other with no
			// placeholder between them.
			Assert.Equal(new short[] { 11004, 11006 }, Tabs(TagTypes));
			MyFunction.NameTagS = false;
			Assert.Empty(Build().Nodes[1].Nodes[3].Nodes);
		}

		[Fact]
		public void AdvancedNodeShiftsSections()
		{
			MyFunction.NameTagS = true;
			MyFunction.bRunSetAdvanced = MyFunction.bRunSetOccultation = 1;
			Set(110, 1, 111, 1, 112, 1, 113, 1, 1270, 1);
			var TagTypes = Build().Nodes[1].Nodes[3];
			Assert.Equal(new short[] { 1271, 1264 }, Tabs(TagTypes.Nodes[0].Nodes[3]));
			Assert.Equal(new short[] { 1316, 1290, 1320, 1340, 1370, 1400 }, Tabs(TagTypes.Nodes[1]));
			Assert.Equal(new short[] { 1490, 1540, 1580, 1500 }, Tabs(TagTypes.Nodes[2]));
			Assert.Equal(new short[] { 1460, 1610, 1620, 1650, 1680 }, Tabs(TagTypes.Nodes[3]));
			// TN_Place is the node's index path from the root: Nodes[1].Nodes[3].Nodes[3].Nodes[4]
			// gives 1, 3, 3, 4.
			Assert.Equal(new byte[] { 1, 3, 3, 4 }, ((MyFunction.SetTagArray)TagTypes.Nodes[3].Nodes[4].Tag).TN_Place);
		}

		[Fact]
		public void BlockListCaption()
		{
			MyFunction.NameTagS = true;
			MyFunction.bRunSetBlock = 1;
			Set(111, 1, 103, 1, 1290, 1, 1310, 1, 1312, 1, 1327, 1);
			Assert.Equal(S(161) + " : 00,0F", Build().Nodes[1].Nodes[3].Nodes[0].Nodes[0].Nodes[2].Text);
			// No builder passes 238 or 468 to the block-list adder, so it is called directly here.
			var AddBlock = typeof(My_TreeNode).GetMethod("AddObj_TreeNodeBlock", BindingFlags.NonPublic | BindingFlags.Instance);
			var Node = new TreeNode();
			// The adder writes its result under this placeholder child, read back as
			// Node.Nodes[0].
			Node.Nodes.Add("");
			// 469 + 39 * 13 = 976, the parameter that the 468 call reads for its caption.
			Set(239, 1, 252, 1, 469 + 39 * 13, 1);
			foreach (short TabIndex in new short[] { 238, 468 })
				AddBlock.Invoke(new My_TreeNode(), new object[] { Node, null, "L", (short)2, new MyFunction.SetTagArray { TabIndex = TabIndex }, (short)0, (short)(TabIndex == 238 ? 0 : 1) });
			Assert.Equal(new[] { "L : 00,01,", "L : 27" }, Node.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
		}

		[Fact]
		public void UhfReaderBranch()
		{
			// 2 switches the builder to the UHF branch.
			Settings.Default["My_RunRFID"] = 2;
			Set(101, 0, 103, 2, 210, 1);
			var Reader = Build().Nodes[1];
			Assert.Equal(S(127), Reader.Text);
			Assert.Equal(new short[] { 100, 101, 11002, 11008, 11009, 136 }, Tabs(Reader));
			Assert.Equal(new short[] { 114, 115, 103, 210 }, Tabs(Reader.Nodes[1]));
			Assert.Equal(new short[] { 150, 1710, 1777, 155 }, Tabs(Reader.Nodes[3]));
			Assert.Equal(new short[] { 148 }, Tabs(Reader.Nodes[4]));
			Assert.Equal(new short[] { 166, 130, 140, 132, 134, 160, 162, 137, 190 }, Tabs(Reader.Nodes[5]));
			Assert.Equal(S(142) + S(92), Reader.Nodes[5].Nodes[1].Text);
		}

		[Fact]
		public void UhfParameter103RulesAndOutputPosition()
		{
			Settings.Default["My_RunRFID"] = 2;
			Set(101, 1, 103, 3);
			var Reader = Build().Nodes[1];
			// With 101 at 1, a 103 of 3 is stored back as 0.
			Assert.Equal(0, MyFunction.SetTabParameter[1, 103]);
			Assert.Equal(new short[] { 114, 115, 103, 104 }, Tabs(Reader.Nodes[1]));
			Assert.Equal(136, Tab(Reader.Nodes[5]));
			// Reset puts My_RunRFID back to 1, so it is set to 2 again for each variant.
			Reset();
			Settings.Default["My_RunRFID"] = 2;
			Set(103, 1);
			Reader = Build().Nodes[1];
			Assert.Equal(new short[] { 100, 101, 11002, 11009, 136 }, Tabs(Reader));
			// Path 1, 4, 0 matches Reader.Nodes[4].Nodes[0].
			Assert.Equal(new byte[] { 1, 4, 0 }, ((MyFunction.SetTagArray)Reader.Nodes[4].Nodes[0].Tag).TN_Place);
			Reset();
			Settings.Default["My_RunRFID"] = 2;
			Set(103, 3);
			Reader = Build().Nodes[1];
			Assert.Equal(new short[] { 211, 1006, 1008 }, Tabs(Reader.Nodes[1].Nodes[2]));
			Assert.Equal(new short[] { 166, 130, 140, 164, 170, 190 }, Tabs(Reader.Nodes[5]));
		}

		[Fact]
		public void GeneralOptionsBranch()
		{
			Set(60, 4, 71, 1, 75, 2);
			var Options = Build().Nodes[2];
			Assert.Equal(new short[] { 50, 51, 60, 71, 75, 78, 80, 82 }, Tabs(Options));
			Assert.Equal(new short[] { 12003, 12004, 64, 65, 66 }, Tabs(Options.Nodes[2]));
			Assert.Equal(new short[] { 11, 1862, 1875 }, Tabs(Options.Nodes[2].Nodes[0]));
			Assert.Equal(new short[] { 61, 62, 63 }, Tabs(Options.Nodes[2].Nodes[1]));
			Assert.Equal(new short[] { 72 }, Tabs(Options.Nodes[3]));
			Assert.Equal(new short[] { 76 }, Tabs(Options.Nodes[4]));
		}

		[Fact]
		public void Parameter60Variants()
		{
			// No Reset between the variants below, so each build keeps the flags set before it:
			// the 60 = 6 build still has IsRun_RFID_Type at 1.
			Set(60, 3);
			MyFunction.IsRun_RFID_Type = 1;
			var Child2 = Build().Nodes[2].Nodes[2];
			Assert.Equal(new short[] { 12002 }, Tabs(Child2));
			Assert.Equal(new short[] { 52, 55 }, Tabs(Child2.Nodes[0]));
			Set(60, 6);
			MyFunction.MyAutoRun_Type = 2;
			Child2 = Build().Nodes[2].Nodes[2];
			Assert.Equal(new short[] { 52, 12003, 0, 1956, 12004, 64, 66 }, Tabs(Child2));
			Assert.Equal(new short[] { 1850, 1862, 1875 }, Tabs(Child2.Nodes[1]));
			Assert.Equal(new short[] { 55 }, Tabs(Child2.Nodes[3]));
			Set(60, 7);
			MyFunction.WriteTagS = true;
			Settings.Default["My_RunRFID"] = 2;
			MyFunction.bRunSetAdvanced = MyFunction.bRunSetOccultation = 1;
			Child2 = Build().Nodes[2].Nodes[2];
			Assert.Equal(new short[] { 52, 12003, 0, 1956, 64, 65, 66 }, Tabs(Child2));
			Assert.Equal(new short[] { 11, 2, 90, 119 }, Tabs(Child2.Nodes[1]));
			// WriteTagS, the UHF setting and both option flags stay set from the previous variant.
			Set(60, 4, 28, 1);
			Assert.Equal(new short[] { 11, 28, 30, 90, 119 }, Tabs(Build().Nodes[2].Nodes[2].Nodes[1]));
		}

		[Fact]
		public void NodeTagsAutoRunAndContextMenus()
		{
			foreach (var RunRFID in new[] { 1, 2 })
			{
				Reset();
				Settings.Default["My_RunRFID"] = RunRFID;
				// The reader parameter files sit in a stubs folder five levels above the test
				// output folder.
				MyFunction.LoadSourceTable(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/" + (RunRFID == 1 ? "hf" : "uhf") + "-reader.txt"));
				var Nodes = All(Build().Nodes).ToArray();
				var Recorded = Nodes.Select(Tab).Where(t => t < 1960).ToArray();
				// Every node under 1960, in pre-order, appears in MyAutoRun in the same order, and
				// MyAutoTotalRun equals their count.
				Assert.Equal(Recorded, MyFunction.MyAutoRun.Take(MyFunction.MyAutoTotalRun));
				foreach (var Node in Nodes)
					Assert.True((Node.ContextMenuStrip != null) == (Tab(Node) < 1960 && Tab(Node) != 82), Node.Text);
			}
			// Built from the state the loop left behind: the UHF file with My_RunRFID at 2.
			var Tag = (MyFunction.SetTagArray)All(Build().Nodes).First(n => Tab(n) == 107).Tag;
			Assert.Equal(298, Tag.PointS);
			Assert.Equal(new byte[] { 1, 2, 0 }, Tag.TN_Place);
			Assert.Equal(new byte[] { 0, 3, 1, 0, 0, 255 }, Tag.InputStructure);
		}

		[Fact]
		public void ImageIndexFollowsSourceTableLoad()
		{
			Set(60, 4);
			var ObjTree = Build();
			Assert.Equal(1, ObjTree.Nodes[0].ImageIndex);
			Assert.Equal(2, ObjTree.Nodes[1].Nodes[0].ImageIndex);
			Assert.Equal(0, ObjTree.Nodes[1].Nodes[2].ImageIndex);
			// At 2 the root text becomes string 101 and the image indexes shift, as the asserts
			// below pin.
			MyFunction.SourceTableLoad = 2;
			ObjTree = Build();
			Assert.Equal(S(101), ObjTree.Nodes[0].Text);
			Assert.Equal(3, ObjTree.Nodes[0].ImageIndex);
			Assert.Equal(3, ObjTree.Nodes[1].Nodes[0].SelectedImageIndex);
			Assert.Equal(5, All(ObjTree.Nodes).First(n => Tab(n) == 1862).ImageIndex);
		}

		[Fact]
		public void BlockOutputNodesNeedFirmwareAbove2()
		{
			Set(103, 1, 160, 1);
			MyFunction.bRunSetBlock = 1;
			// CheckVersion truncates Val("2.9") = 2.9 to 2, which leaves out 164 and 165; "3.0"
			// gives 3 and adds them.
			MyFunction.FirmwareVersion = "2.9";
			Assert.Equal(new short[] { 161, 163, 170 }, Tabs(Build().Nodes[1].Nodes[4].Nodes[5]));
			MyFunction.FirmwareVersion = "3.0";
			Assert.Equal(new short[] { 161, 163, 170, 164, 165 }, Tabs(Build().Nodes[1].Nodes[4].Nodes[5]));
			MyFunction.bRunSetBlock = 0;
			// Without bRunSetBlock, 161, 163 and 170 drop out.
			Assert.Equal(new short[] { 164, 165 }, Tabs(Build().Nodes[1].Nodes[4].Nodes[5]));
		}

		[Fact]
		public void ParameterFileReachesTheTree()
		{
			var FileName = Path.GetTempFileName();
			// The comment and blank lines are skipped; NameTagS gets bool true through ChangeType,
			// and FirmwareVersion gets "3.1".
			File.WriteAllLines(FileName, new[] { "# a reader", "", "NameTagS=True", "110=1", "100=1", "1955=0", "FirmwareVersion=3.1" });
			MyFunction.LoadSourceTable(FileName);
			// The file can go before the build, which reads only the static state.
			File.Delete(FileName);
			var Reader = Build().Nodes[1];
			// A value of 0 still marks the parameter as reported.
			Assert.True(MyFunction.CheckTabIsLoad[2, 1955]);
			Assert.Equal(3, MyFunction.CheckVersion());
			Assert.Equal(new short[] { 11003 }, Tabs(Reader.Nodes[3]));
			Assert.Equal(new short[] { 107, 108, 1955 }, Tabs(Reader.Nodes[2]));
		}
	}
}
