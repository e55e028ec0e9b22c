/*
 * Builds the whole settings tree in a TreeView from the shared table MyFunction.SetTabParameter,
 * the string table MyFunction.LanguageCollectStr and several MyFunction flags. Create_TreeNode is
 * the only public entry: it adds a root node, then one of two reader branches chosen by the
 * My_RunRFID setting, then the general-options branch. The branch builders add further subtrees by
 * fixed positions such as ObjTree.Nodes[1].Nodes[3], so this call order on an empty tree is
 * required. Every node's Tag holds a MyFunction.SetTagArray from Create_TN_Tag, which also appends
 * each editable TabIndex to MyFunction.MyAutoRun. Some builders rewrite SetTabParameter[1, 103]
 * while building, so later branches see the adjusted value.
 */
using System.Windows.Forms;
using System;

namespace RFID_Utility
{
	/// <summary>
	/// Has no fields of its own and works only through MyFunction's shared fields. Each
	/// Create_TreeNode call appends fresh nodes, so the caller supplies an empty TreeView and one
	/// ContextMenuStrip, which is attached to every editable node.
	/// </summary>
	public class My_TreeNode
	{
		
		/// <summary>
		/// Packs one node's metadata. PointS is kept as given, TN_Place gets the first TN_Place_Len
		/// of the five position bytes, and InputStructure gets the first InputS_Len of the six
		/// input bytes. Arguments past those lengths are ignored, which is why 255 fills unused
		/// slots. Example: lengths 3 and 2 with places 1, 3, 0, 255, 255 and inputs 0, 0, 255, 255,
		/// 255, 255 give TN_Place {1, 3, 0} and InputStructure {0, 0}. A length above 5 or 6 leaves
		/// the extra array entries at zero.
		/// </summary>
		private MyFunction.SetTagArray Create_TN_Tag(short PointS, byte TN_Place_Len, byte TN_Place_0, byte TN_Place_1, byte TN_Place_2, byte TN_Place_3, byte TN_Place_4, short TabIndex, byte InputS_Len, byte InputS_0, byte InputS_1, byte InputS_2, byte InputS_3, byte InputS_4, byte InputS_5)
		{
			MyFunction.SetTagArray TagTab = new MyFunction.SetTagArray();
			TagTab.PointS = PointS;
			TagTab.TN_Place = new byte[TN_Place_Len];
			byte Index = 0;
			while (Index < TN_Place_Len)
			{
				if (Index == 0)
					TagTab.TN_Place[Index] = TN_Place_0;
				if (Index == 1)
					TagTab.TN_Place[Index] = TN_Place_1;
				if (Index == 2)
					TagTab.TN_Place[Index] = TN_Place_2;
				if (Index == 3)
					TagTab.TN_Place[Index] = TN_Place_3;
				if (Index == 4)
					TagTab.TN_Place[Index] = TN_Place_4;
				Index++;
			}
			TagTab.TabIndex = TabIndex;
			// Only TabIndex values below 1960 are recorded in MyFunction.MyAutoRun, in creation
			// order; group and root tags such as 10001 or 11003 are skipped. Create_TreeNode
			// resets the counter before the branches are built, so after a full build MyAutoRun[0
			// .. MyAutoTotalRun - 1] holds every recorded TabIndex in the order the nodes were
			// created.
			if (TagTab.TabIndex < 1960)
			{
				// Writes at the current count and then increments it, so MyAutoRun must have room
				// for every recorded node of one build.
				MyFunction.MyAutoRun[MyFunction.MyAutoTotalRun] = TabIndex;
				MyFunction.MyAutoTotalRun++;
			}
			// Same copy scheme as TN_Place, with at most six bytes. The group and root nodes pass
			// InputS_Len 2 or 3 and so keep only their leading zero bytes.
			TagTab.InputStructure = new byte[InputS_Len];
			Index = 0;
			while (Index < InputS_Len)
			{
				if (Index == 0)
					TagTab.InputStructure[Index] = InputS_0;
				if (Index == 1)
					TagTab.InputStructure[Index] = InputS_1;
				if (Index == 2)
					TagTab.InputStructure[Index] = InputS_2;
				if (Index == 3)
					TagTab.InputStructure[Index] = InputS_3;
				if (Index == 4)
					TagTab.InputStructure[Index] = InputS_4;
				if (Index == 5)
					TagTab.InputStructure[Index] = InputS_5;
				Index++;
			}
			return TagTab;
		}

		/// <summary>
		/// Adds a direct child of TreeObj and then addresses it as TreeObj.Nodes[Obj_Index].
		/// Obj_Index must therefore equal the child count before the add: a smaller value restyles
		/// an earlier sibling, and a larger one throws ArgumentOutOfRangeException. This is why the
		/// builders advance their position counters only when a node was actually added.
		/// </summary>
		private void AddObj_TreeNode(TreeNode TreeObj, ContextMenuStrip ObjCMS, short Obj_Index, string L_TabStr, short Image_I, MyFunction.SetTagArray TagTabI)
		{
			TreeObj.Nodes.Add(L_TabStr);
			TreeObj.Nodes[Obj_Index].ImageIndex = Image_I;
			TreeObj.Nodes[Obj_Index].SelectedImageIndex = Image_I;
			// Nodes with TabIndex 1960 or above get no context menu, nor does the TabIndex 82
			// node. The same icon is used whether or not the node is selected.
			if (TagTabI.TabIndex < 1960 && TagTabI.TabIndex != 82)
				TreeObj.Nodes[Obj_Index].ContextMenuStrip = ObjCMS;
			TreeObj.Nodes[Obj_Index].Tag = TagTabI;
		}

		/// <summary>
		/// Adds a grandchild under TreeObj.Nodes[Obj_IndexA], which must already exist. As in the
		/// one-level overload, Obj_IndexB must be that child's node count before the add. This
		/// overload makes no exception for TabIndex 82.
		/// </summary>
		private void AddObj_TreeNode(TreeNode TreeObj, ContextMenuStrip ObjCMS, string L_TabStr, short Image_I, MyFunction.SetTagArray TagTabI, short Obj_IndexA, short Obj_IndexB)
		{
			TreeObj.Nodes[Obj_IndexA].Nodes.Add(L_TabStr);
			TreeObj.Nodes[Obj_IndexA].Nodes[Obj_IndexB].ImageIndex = Image_I;
			TreeObj.Nodes[Obj_IndexA].Nodes[Obj_IndexB].SelectedImageIndex = Image_I;
			if (TagTabI.TabIndex < 1960)
				TreeObj.Nodes[Obj_IndexA].Nodes[Obj_IndexB].ContextMenuStrip = ObjCMS;
			TreeObj.Nodes[Obj_IndexA].Nodes[Obj_IndexB].Tag = TagTabI;
		}

		/// <summary>
		/// The new node goes under TreeObj.Nodes[Obj_IndexA].Nodes[Obj_IndexB] at position
		/// Obj_IndexC, which must equal that node's child count before the add.
		/// </summary>
		private void AddObj_TreeNode(TreeNode TreeObj, ContextMenuStrip ObjCMS, string L_TabStr, short Image_I, MyFunction.SetTagArray TagTabI, short Obj_IndexA, short Obj_IndexB, short Obj_IndexC)
		{
			TreeObj.Nodes[Obj_IndexA].Nodes[Obj_IndexB].Nodes.Add(L_TabStr);
			TreeObj.Nodes[Obj_IndexA].Nodes[Obj_IndexB].Nodes[Obj_IndexC].ImageIndex = Image_I;
			TreeObj.Nodes[Obj_IndexA].Nodes[Obj_IndexB].Nodes[Obj_IndexC].SelectedImageIndex = Image_I;
			if (TagTabI.TabIndex < 1960)
				TreeObj.Nodes[Obj_IndexA].Nodes[Obj_IndexB].Nodes[Obj_IndexC].ContextMenuStrip = ObjCMS;
			TreeObj.Nodes[Obj_IndexA].Nodes[Obj_IndexB].Nodes[Obj_IndexC].Tag = TagTabI;
		}

		/// <summary>
		/// Adds a grandchild whose caption is L_TabStr, then " : ", then a list of two-digit
		/// upper-case hex positions whose flag in SetTabParameter[1, …] equals 1. Unlike the other
		/// adders, it attaches the context menu whatever the TabIndex. The caption is computed once
		/// from the flags as they stand at build time.
		/// </summary>
		private void AddObj_TreeNodeBlock(TreeNode TreeObj, ContextMenuStrip ObjCMS, string L_TabStr, short Image_I, MyFunction.SetTagArray TagTabI, short Obj_IndexA, short Obj_IndexB)
		{
			var TabList = "";
			int FlagCount;
			int ParamIndex;
			int Index;
			// The number of flags scanned depends on the tag's own TabIndex: 40 for 468, 28 for
			// 1310 and 16 for any other value. The calls in this class pass values such as 240,
			// 470 or 1311, which take the 16-flag default.
			if (TagTabI.TabIndex == 468)
				FlagCount = 40;
			else if (TagTabI.TabIndex == 1310)
				FlagCount = 28;
			else
				FlagCount = 16;
			Index = 0;
			while (Index < FlagCount)
			{
				// For TabIndex 238 or 468 the flags sit 13 entries apart (Index * 12 + Index + 1 =
				// 13 * Index + 1); otherwise they are consecutive. Example: TabIndex 240 reads
				// SetTabParameter[1, 241] to [1, 256]. If only 241 and 251 are 1, Index 0 and
				// Index 10 give the suffix "00,0A,".
				if (TagTabI.TabIndex == 238 || TagTabI.TabIndex == 468)
					ParamIndex = TagTabI.TabIndex + Index * 12 + Index + 1;
				else
					ParamIndex = TagTabI.TabIndex + Index + 1;
				if (MyFunction.SetTabParameter[1, ParamIndex] == 1)
				{
					TabList = TabList + Convert.ToString(Index, 16).PadLeft(2, '0').ToUpper();
					// Only the last scanned position is written without a following comma. With 16
					// flags, the list ends without a comma only when the flag at Index 15 is set.
					if (Index < FlagCount - 1)
						TabList = TabList + ",";
				}
				Index++;
			}
			TreeObj.Nodes[Obj_IndexA].Nodes.Add(L_TabStr + " : " + TabList);
			TreeObj.Nodes[Obj_IndexA].Nodes[Obj_IndexB].ImageIndex = Image_I;
			TreeObj.Nodes[Obj_IndexA].Nodes[Obj_IndexB].SelectedImageIndex = Image_I;
			TreeObj.Nodes[Obj_IndexA].Nodes[Obj_IndexB].ContextMenuStrip = ObjCMS;
			TreeObj.Nodes[Obj_IndexA].Nodes[Obj_IndexB].Tag = TagTabI;
		}

		/// <summary>
		/// Builds a grandchild caption from three consecutive parameter bytes starting at
		/// SetTabParameter[1, TabIndex], read as bit strings. Each byte becomes eight binary
		/// digits, most significant first, and only the first 17 of the 24 digits are scanned. A
		/// '1' at digit n appends LanguageCollectStr[PointS + n] and a comma.
		/// </summary>
		private void AddObj_TreeNodeSchemeTag(TreeNode TreeObj, ContextMenuStrip ObjCMS, string L_TabStr, short Image_I, MyFunction.SetTagArray TagTabI, short Obj_IndexA, short Obj_IndexB)
		{
			var TabList = "";
			var TabStr = "";
			byte CountTab;
			byte Index;
			byte SetCount = 0;
			for (CountTab = 0; CountTab <= 2; CountTab++)
				TabList = TabList + Convert.ToString(MyFunction.SetTabParameter[1, TagTabI.TabIndex + CountTab], 2).PadLeft(8, '0');
			for (Index = 0; Index <= 16; Index++)
			{
				if (TabList.Substring(Index, 1) == "1")
				{
					TabStr = TabStr + MyFunction.LanguageCollectStr[TagTabI.PointS + Index];
					// For TabIndex 155 the scan stops at the first set digit without adding a
					// comma. The caption then names one entry, and SetCount stays 0.
					if (TagTabI.TabIndex == 155)
						break;
					if (Index < 17)
						TabStr = TabStr + ",";
					SetCount++;
				}
			}
			// SetCount counts the set digits. When all 17 are set, the list is replaced by the
			// single entry just before the range, LanguageCollectStr[PointS - 1]. With no set
			// digit, the caption ends in " : " alone.
			if (SetCount == 17)
				TabStr = MyFunction.LanguageCollectStr[TagTabI.PointS - 1];
			TreeObj.Nodes[Obj_IndexA].Nodes.Add(L_TabStr + " : " + TabStr);
			TreeObj.Nodes[Obj_IndexA].Nodes[Obj_IndexB].ImageIndex = Image_I;
			TreeObj.Nodes[Obj_IndexA].Nodes[Obj_IndexB].SelectedImageIndex = Image_I;
			TreeObj.Nodes[Obj_IndexA].Nodes[Obj_IndexB].ContextMenuStrip = ObjCMS;
			TreeObj.Nodes[Obj_IndexA].Nodes[Obj_IndexB].Tag = TagTabI;
		}

		
		/// <summary>
		/// Builds a tag-type subtree with five sections at fixed positions 0 to 4. Each section
		/// node's flag (SetTabParameter[1, 220], 450, 1240, 1270 or 1010) decides whether its
		/// settings grandchildren appear. The finished node is attached under
		/// ObjTree.Nodes[1].Nodes[3], so the reader branch and its fourth child must already be in
		/// the tree.
		/// </summary>
		private void Create_TN_SelectTag14443A(TreeView ObjTree, ContextMenuStrip ObjCMS)
		{
			short Image_I = 2;
			short Image_Top = 0;
			var TopTreeNode = new TreeNode(MyFunction.LanguageCollectStr[158] + MyFunction.LanguageCollectStr[137]);
			TopTreeNode.ImageIndex = 0;
			TopTreeNode.SelectedImageIndex = 0;
			TopTreeNode.Tag = Create_TN_Tag(137, 3, 1, 3, 0, 255, 255, 11003, 2, 0, 0, 255, 255, 255, 255);
			// Image_I is the icon for editable nodes: 2 by default, or SourceTableLoad + 1 when
			// SourceTableLoad exceeds 1. For example, it is 3 when SourceTableLoad is 2. Every
			// builder below derives it the same way.
			if (MyFunction.SourceTableLoad > 1)
				Image_I = (short)(MyFunction.SourceTableLoad + 1);
			// Image_Top is the icon of the five section nodes: 0 while
			// bRunSetOccultation is 0, otherwise the editable-node icon.
			if (MyFunction.bRunSetOccultation == 0)
				Image_Top = 0;
			else
				Image_Top = Image_I;
			AddObj_TreeNode(TopTreeNode, ObjCMS, 0, MyFunction.LanguageCollectStr[170], Image_Top, Create_TN_Tag(301, 4, 1, 3, 0, 0, 255, 220, 6, 0, 2, 1, 1, 0, 1));
			if (MyFunction.SetTabParameter[1, 220] == 1)
			{
				AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[159], Image_I, Create_TN_Tag(302, 5, 1, 3, 0, 0, 0, 221, 6, 0, 5, 10, 2, 32, 127), 0, 0);
				// The second and third grandchildren need bRunSetBlock == 1, SetTabParameter[1,
				// 101] == 0 and SetTabParameter[1, 103] == 1. The block-list node also needs its
				// section's second flag (238 here). It is always placed at position 2, so it can
				// only follow the position-1 node.
				if (MyFunction.bRunSetBlock == 1)
				{
					if (MyFunction.SetTabParameter[1, 101] == 0 && MyFunction.SetTabParameter[1, 103] == 1)
					{
						AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[160], Image_I, Create_TN_Tag(303, 5, 1, 3, 0, 0, 1, 238, 6, 0, 7, 16, 3, 0, 1), 0, 1);
						if (MyFunction.SetTabParameter[1, 238] == 1)
							AddObj_TreeNodeBlock(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[161], 2, Create_TN_Tag(305, 5, 1, 3, 0, 0, 2, 240, 6, 0, 7, 16, 3, 48, 70), 0, 2);
					}
				}
			}
			AddObj_TreeNode(TopTreeNode, ObjCMS, 1, MyFunction.LanguageCollectStr[171], Image_Top, Create_TN_Tag(301, 4, 1, 3, 0, 1, 255, 450, 6, 0, 2, 1, 1, 0, 1));
			if (MyFunction.SetTabParameter[1, 450] == 1)
			{
				AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[159], Image_I, Create_TN_Tag(302, 5, 1, 3, 0, 1, 0, 451, 6, 0, 5, 10, 2, 32, 127), 1, 0);
				if (MyFunction.bRunSetBlock == 1)
				{
					if (MyFunction.SetTabParameter[1, 101] == 0 && MyFunction.SetTabParameter[1, 103] == 1)
					{
						AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[160], Image_I, Create_TN_Tag(303, 5, 1, 3, 0, 1, 1, 468, 6, 0, 7, 40, 3, 0, 1), 1, 1);
						if (MyFunction.SetTabParameter[1, 468] == 1)
							AddObj_TreeNodeBlock(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[161], 2, Create_TN_Tag(305, 5, 1, 3, 0, 1, 2, 470, 6, 0, 7, 40, 3, 48, 70), 1, 2);
					}
				}
			}
			AddObj_TreeNode(TopTreeNode, ObjCMS, 2, MyFunction.LanguageCollectStr[172], Image_Top, Create_TN_Tag(301, 4, 1, 3, 0, 2, 255, 1240, 6, 0, 2, 1, 1, 0, 1));
			if (MyFunction.SetTabParameter[1, 1240] == 1)
			{
				AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[159], Image_I, Create_TN_Tag(302, 5, 1, 3, 0, 2, 0, 1241, 6, 0, 5, 10, 2, 32, 127), 2, 0);
				if (MyFunction.bRunSetBlock == 1)
				{
					if (MyFunction.SetTabParameter[1, 101] == 0 && MyFunction.SetTabParameter[1, 103] == 1)
					{
						AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[160], Image_I, Create_TN_Tag(303, 5, 1, 3, 0, 2, 1, 1260, 6, 0, 7, 16, 2, 0, 1), 2, 1);
						if (MyFunction.SetTabParameter[1, 1260] == 1)
							AddObj_TreeNodeBlock(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[161], 2, Create_TN_Tag(305, 5, 1, 3, 0, 2, 2, 1261, 6, 0, 7, 16, 2, 0, 1), 2, 2);
					}
				}
			}
			AddObj_TreeNode(TopTreeNode, ObjCMS, 3, MyFunction.LanguageCollectStr[173], Image_Top, Create_TN_Tag(301, 4, 1, 3, 0, 3, 255, 1270, 6, 0, 2, 1, 1, 0, 1));
			if (MyFunction.SetTabParameter[1, 1270] == 1)
			{
				AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[159], Image_I, Create_TN_Tag(302, 5, 1, 3, 0, 3, 0, 1271, 6, 0, 5, 10, 2, 32, 127), 3, 0);
				// The 1270 section has no block nodes. Instead it may add one node at position 1,
				// only when bRunSetAdvanced and bRunSetOccultation are both 1.
				if (MyFunction.bRunSetAdvanced == 1 && MyFunction.bRunSetOccultation == 1)
					AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[164], Image_I, Create_TN_Tag(304, 5, 1, 3, 0, 3, 1, 1264, 6, 0, 6, 5, 4, 0, 70), 3, 1);
			}
			AddObj_TreeNode(TopTreeNode, ObjCMS, 4, MyFunction.LanguageCollectStr[174], Image_Top, Create_TN_Tag(301, 4, 1, 3, 0, 4, 255, 1010, 6, 0, 2, 1, 1, 0, 1));
			if (MyFunction.SetTabParameter[1, 1010] == 1)
			{
				AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[159], Image_I, Create_TN_Tag(302, 5, 1, 3, 0, 4, 0, 1011, 6, 0, 5, 10, 2, 32, 127), 4, 0);
				if (MyFunction.bRunSetBlock == 1)
				{
					if (MyFunction.SetTabParameter[1, 101] == 0 && MyFunction.SetTabParameter[1, 103] == 1)
					{
						AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[160], Image_I, Create_TN_Tag(303, 5, 1, 3, 0, 4, 1, 1028, 6, 0, 7, 16, 3, 0, 1), 4, 1);
						if (MyFunction.SetTabParameter[1, 1028] == 1)
							AddObj_TreeNodeBlock(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[161], 2, Create_TN_Tag(305, 5, 1, 3, 0, 4, 2, 1030, 6, 0, 7, 16, 3, 48, 70), 4, 2);
					}
				}
			}
			// Every AddObj call above worked on the detached TopTreeNode. The tree receives the
			// finished subtree in a single add.
			ObjTree.Nodes[1].Nodes[3].Nodes.Add(TopTreeNode);
		}

		/// <summary>
		/// Has the same shape as the 14443A builder, but its five section positions can shift. When
		/// bRunSetAdvanced is 1, an extra node takes position 0 and each section moves down by one.
		/// Index is therefore both the section's child position and the fourth TN_Place byte of its
		/// tags.
		/// </summary>
		private void Create_TN_SelectTag15693(TreeView ObjTree, ContextMenuStrip ObjCMS)
		{
			short Image_I = 2;
			byte Index = 0;
			short Image_Top = 0;
			var TopTreeNode = new TreeNode(MyFunction.LanguageCollectStr[158] + MyFunction.LanguageCollectStr[138]);
			TopTreeNode.ImageIndex = 0;
			TopTreeNode.SelectedImageIndex = 0;
			TopTreeNode.Tag = Create_TN_Tag(138, 3, 1, 3, 1, 255, 255, 11004, 2, 0, 0, 255, 255, 255, 255);
			if (MyFunction.SourceTableLoad > 1)
				Image_I = (short)(MyFunction.SourceTableLoad + 1);
			// Image_Top holds the section icon here too: 0 while bRunSetOccultation is 0,
			// otherwise Image_I.
			if (MyFunction.bRunSetOccultation == 0)
				Image_Top = 0;
			else
				Image_Top = Image_I;
			if (MyFunction.bRunSetAdvanced == 1)
			{
				// Example: with bRunSetAdvanced = 1 this node is child 0, and the sections that
				// follow land at 1 to 5; with it 0 they land at 0 to 4.
				AddObj_TreeNode(TopTreeNode, ObjCMS, Index, MyFunction.LanguageCollectStr[162], Image_I, Create_TN_Tag(304, 4, 1, 3, 1, 0, 255, 1316, 6, 0, 6, 3, 5, 0, 70));
				Index++;
			}
			AddObj_TreeNode(TopTreeNode, ObjCMS, Index, MyFunction.LanguageCollectStr[175], Image_Top, Create_TN_Tag(301, 4, 1, 3, 1, Index, 255, 1290, 6, 0, 2, 1, 1, 0, 1));
			if (MyFunction.SetTabParameter[1, 1290] == 1)
			{
				AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[159], Image_I, Create_TN_Tag(302, 5, 1, 3, 1, Index, 0, 1291, 6, 0, 5, 10, 2, 32, 127), Index, 0);
				// The 101 check is folded into the outer condition here. The requirement is the
				// same as in the 14443A builder: bRunSetBlock 1, parameter 101 at 0 and parameter
				// 103 at 1.
				if (MyFunction.bRunSetBlock == 1 && MyFunction.SetTabParameter[1, 101] == 0)
				{
					if (MyFunction.SetTabParameter[1, 103] == 1)
					{
						AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[160], Image_I, Create_TN_Tag(303, 5, 1, 3, 1, Index, 1, 1310, 6, 0, 7, 28, 2, 0, 1), Index, 1);
						if (MyFunction.SetTabParameter[1, 1310] == 1)
							AddObj_TreeNodeBlock(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[161], 2, Create_TN_Tag(305, 5, 1, 3, 1, Index, 2, 1311, 6, 0, 7, 28, 2, 0, 1), Index, 2);
					}
				}
			}
			// Index advances after every section, whether or not its flag was set, because the
			// section node itself is always added.
			Index++;
			AddObj_TreeNode(TopTreeNode, ObjCMS, Index, MyFunction.LanguageCollectStr[176], Image_Top, Create_TN_Tag(301, 4, 1, 3, 1, Index, 255, 1320, 6, 0, 2, 1, 1, 0, 1));
			// The 1320 section only ever gets the first settings grandchild and has no block
			// nodes.
			if (MyFunction.SetTabParameter[1, 1320] == 1)
				AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[159], Image_I, Create_TN_Tag(302, 5, 1, 3, 1, Index, 0, 1321, 6, 0, 5, 10, 2, 32, 127), Index, 0);
			Index++;
			AddObj_TreeNode(TopTreeNode, ObjCMS, Index, MyFunction.LanguageCollectStr[177], Image_Top, Create_TN_Tag(301, 4, 1, 3, 1, Index, 255, 1340, 6, 0, 2, 1, 1, 0, 1));
			if (MyFunction.SetTabParameter[1, 1340] == 1)
			{
				AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[159], Image_I, Create_TN_Tag(302, 5, 1, 3, 1, Index, 0, 1341, 6, 0, 5, 10, 2, 32, 127), Index, 0);
				if (MyFunction.bRunSetBlock == 1 && MyFunction.SetTabParameter[1, 101] == 0)
				{
					if (MyFunction.SetTabParameter[1, 103] == 1)
					{
						AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[160], Image_I, Create_TN_Tag(303, 5, 1, 3, 1, Index, 1, 1360, 6, 0, 7, 11, 2, 0, 1), Index, 1);
						if (MyFunction.SetTabParameter[1, 1360] == 1)
							AddObj_TreeNodeBlock(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[161], 2, Create_TN_Tag(305, 5, 1, 3, 1, Index, 2, 1361, 6, 0, 7, 11, 2, 0, 1), Index, 2);
					}
				}
			}
			Index++;
			AddObj_TreeNode(TopTreeNode, ObjCMS, Index, MyFunction.LanguageCollectStr[178], Image_Top, Create_TN_Tag(301, 4, 1, 3, 1, Index, 255, 1370, 6, 0, 2, 1, 1, 0, 1));
			if (MyFunction.SetTabParameter[1, 1370] == 1)
			{
				AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[159], Image_I, Create_TN_Tag(302, 5, 1, 3, 1, Index, 0, 1371, 6, 0, 5, 10, 2, 32, 127), Index, 0);
				if (MyFunction.bRunSetBlock == 1 && MyFunction.SetTabParameter[1, 101] == 0)
				{
					if (MyFunction.SetTabParameter[1, 103] == 1)
					{
						AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[160], Image_I, Create_TN_Tag(303, 5, 1, 3, 1, Index, 1, 1390, 6, 0, 7, 64, 2, 0, 1), Index, 1);
						if (MyFunction.SetTabParameter[1, 1390] == 1)
							AddObj_TreeNodeBlock(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[161], 2, Create_TN_Tag(305, 5, 1, 3, 1, Index, 2, 1391, 6, 0, 7, 64, 2, 0, 1), Index, 2);
					}
				}
			}
			Index++;
			AddObj_TreeNode(TopTreeNode, ObjCMS, Index, MyFunction.LanguageCollectStr[179], Image_Top, Create_TN_Tag(301, 4, 1, 3, 1, Index, 255, 1400, 6, 0, 2, 1, 1, 0, 1));
			if (MyFunction.SetTabParameter[1, 1400] == 1)
			{
				AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[159], Image_I, Create_TN_Tag(302, 5, 1, 3, 1, Index, 0, 1401, 6, 0, 5, 10, 2, 32, 127), Index, 0);
				if (MyFunction.bRunSetBlock == 1 && MyFunction.SetTabParameter[1, 101] == 0)
				{
					if (MyFunction.SetTabParameter[1, 103] == 1)
					{
						AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[160], Image_I, Create_TN_Tag(303, 5, 1, 3, 1, Index, 1, 1420, 6, 0, 7, 248, 2, 0, 1), Index, 1);
						if (MyFunction.SetTabParameter[1, 1420] == 1)
							AddObj_TreeNodeBlock(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[161], 2, Create_TN_Tag(305, 5, 1, 3, 1, Index, 2, 1421, 6, 0, 7, 248, 2, 0, 1), Index, 2);
					}
				}
			}
			ObjTree.Nodes[1].Nodes[3].Nodes.Add(TopTreeNode);
		}

		/// <summary>
		/// Builds the third tag-type subtree with three sections, for flags 1540, 1580 and 1500 in
		/// that order. They shift down by one when the bRunSetAdvanced node is added at position 0.
		/// Their grandchildren follow the same bRunSetBlock, 101 and 103 rules as the other tag
		/// builders.
		/// </summary>
		private void Create_TN_SelectTag14443B(TreeView ObjTree, ContextMenuStrip ObjCMS)
		{
			short Image_I = 2;
			byte Index = 0;
			short Image_Top = 0;
			var TopTreeNode = new TreeNode(MyFunction.LanguageCollectStr[158] + MyFunction.LanguageCollectStr[139]);
			TopTreeNode.ImageIndex = 0;
			TopTreeNode.SelectedImageIndex = 0;
			TopTreeNode.Tag = Create_TN_Tag(139, 3, 1, 3, 2, 255, 255, 11005, 2, 0, 0, 255, 255, 255, 255);
			if (MyFunction.SourceTableLoad > 1)
				Image_I = (short)(MyFunction.SourceTableLoad + 1);
			if (MyFunction.bRunSetOccultation == 0)
				Image_Top = 0;
			else
				Image_Top = Image_I;
			if (MyFunction.bRunSetAdvanced == 1)
			{
				// The literal 0 equals Index at this point, since nothing has been added yet.
				AddObj_TreeNode(TopTreeNode, ObjCMS, 0, MyFunction.LanguageCollectStr[162], Image_I, Create_TN_Tag(304, 4, 1, 3, 2, 0, 255, 1490, 6, 0, 6, 3, 6, 0, 70));
				Index++;
			}
			AddObj_TreeNode(TopTreeNode, ObjCMS, Index, MyFunction.LanguageCollectStr[180], Image_Top, Create_TN_Tag(301, 4, 1, 3, 2, Index, 255, 1540, 6, 0, 2, 1, 1, 0, 1));
			if (MyFunction.SetTabParameter[1, 1540] == 1)
			{
				AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[159], Image_I, Create_TN_Tag(302, 5, 1, 3, 2, Index, 0, 1541, 6, 0, 5, 10, 2, 32, 127), Index, 0);
				if (MyFunction.bRunSetBlock == 1 && MyFunction.SetTabParameter[1, 101] == 0)
				{
					if (MyFunction.SetTabParameter[1, 103] == 1)
					{
						AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[160], Image_I, Create_TN_Tag(303, 5, 1, 3, 2, Index, 1, 1560, 6, 0, 7, 129, 2, 0, 1), Index, 1);
						if (MyFunction.SetTabParameter[1, 1560] == 1)
							AddObj_TreeNodeBlock(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[161], 2, Create_TN_Tag(305, 5, 1, 3, 2, Index, 2, 1561, 6, 0, 7, 129, 2, 0, 1), Index, 2);
					}
				}
			}
			Index++;
			AddObj_TreeNode(TopTreeNode, ObjCMS, Index, MyFunction.LanguageCollectStr[181], Image_Top, Create_TN_Tag(301, 4, 1, 3, 2, Index, 255, 1580, 6, 0, 2, 1, 1, 0, 1));
			if (MyFunction.SetTabParameter[1, 1580] == 1)
			{
				AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[159], Image_I, Create_TN_Tag(302, 5, 1, 3, 2, Index, 0, 1581, 6, 0, 5, 10, 2, 32, 127), Index, 0);
				if (MyFunction.bRunSetBlock == 1 && MyFunction.SetTabParameter[1, 101] == 0)
				{
					if (MyFunction.SetTabParameter[1, 103] == 1)
					{
						AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[160], Image_I, Create_TN_Tag(303, 5, 1, 3, 2, Index, 1, 1600, 6, 0, 7, 17, 2, 0, 1), Index, 1);
						if (MyFunction.SetTabParameter[1, 1600] == 1)
							AddObj_TreeNodeBlock(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[161], 2, Create_TN_Tag(305, 5, 1, 3, 2, Index, 2, 1601, 6, 0, 7, 17, 2, 0, 1), Index, 2);
					}
				}
			}
			Index++;
			AddObj_TreeNode(TopTreeNode, ObjCMS, Index, MyFunction.LanguageCollectStr[182], Image_Top, Create_TN_Tag(301, 4, 1, 3, 2, Index, 255, 1500, 6, 0, 2, 1, 1, 0, 1));
			if (MyFunction.SetTabParameter[1, 1500] == 1)
			{
				AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[159], Image_I, Create_TN_Tag(302, 5, 1, 3, 2, Index, 0, 1501, 6, 0, 5, 10, 2, 32, 127), Index, 0);
				if (MyFunction.bRunSetBlock == 1 && MyFunction.SetTabParameter[1, 101] == 0)
				{
					if (MyFunction.SetTabParameter[1, 103] == 1)
					{
						AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[160], Image_I, Create_TN_Tag(303, 5, 1, 3, 2, Index, 1, 1520, 6, 0, 7, 129, 2, 0, 1), Index, 1);
						if (MyFunction.SetTabParameter[1, 1520] == 1)
							AddObj_TreeNodeBlock(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[161], 2, Create_TN_Tag(305, 5, 1, 3, 2, Index, 2, 1521, 6, 0, 7, 129, 2, 0, 1), Index, 2);
					}
				}
			}
			ObjTree.Nodes[1].Nodes[3].Nodes.Add(TopTreeNode);
		}

		/// <summary>
		/// Builds the fourth tag-type subtree. It has one section at fixed position 0, then an
		/// optional bRunSetAdvanced node at 1, then three more sections placed by Index2. Image_Top
		/// holds the section icon, as in the 14443A builder.
		/// </summary>
		private void Create_TN_SelectTag_NFC(TreeView ObjTree, ContextMenuStrip ObjCMS)
		{
			short Image_I = 2;
			short Image_Top = 0;
			var TopTreeNode = new TreeNode(MyFunction.LanguageCollectStr[158] + MyFunction.LanguageCollectStr[140]);
			TopTreeNode.ImageIndex = 0;
			TopTreeNode.SelectedImageIndex = 0;
			TopTreeNode.Tag = Create_TN_Tag(140, 3, 1, 3, 3, 255, 255, 11006, 2, 0, 0, 255, 255, 255, 255);
			if (MyFunction.SourceTableLoad > 1)
				Image_I = (short)(MyFunction.SourceTableLoad + 1);
			if (MyFunction.bRunSetOccultation == 0)
				Image_Top = 0;
			else
				Image_Top = Image_I;
			AddObj_TreeNode(TopTreeNode, ObjCMS, 0, MyFunction.LanguageCollectStr[183], Image_Top, Create_TN_Tag(301, 4, 1, 3, 3, 0, 255, 1460, 6, 0, 2, 1, 1, 0, 1));
			if (MyFunction.SetTabParameter[1, 1460] == 1)
			{
				AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[159], Image_I, Create_TN_Tag(302, 5, 1, 3, 3, 0, 0, 1461, 6, 0, 5, 10, 2, 32, 127), 0, 0);
				if (MyFunction.bRunSetBlock == 1)
				{
					if (MyFunction.SetTabParameter[1, 101] == 0 && MyFunction.SetTabParameter[1, 103] == 1)
					{
						AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[160], Image_I, Create_TN_Tag(303, 5, 1, 3, 3, 0, 1, 1480, 6, 0, 7, 15, 2, 0, 1), 0, 1);
						if (MyFunction.SetTabParameter[1, 1480] == 1)
							AddObj_TreeNodeBlock(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[161], 2, Create_TN_Tag(305, 5, 1, 3, 3, 0, 2, 1481, 6, 0, 7, 15, 2, 0, 1), 0, 2);
					}
				}
			}
			// Index2 starts at 1 because position 0 is already taken. Example: with
			// bRunSetAdvanced = 1, the 1620, 1650 and 1680 sections land at 2, 3 and 4; otherwise
			// they land at 1, 2 and 3.
			byte Index2 = 1;
			if (MyFunction.bRunSetAdvanced == 1)
			{
				AddObj_TreeNode(TopTreeNode, ObjCMS, 1, MyFunction.LanguageCollectStr[163], Image_I, Create_TN_Tag(304, 4, 1, 3, 3, 1, 255, 1610, 6, 0, 6, 3, 7, 0, 70));
				Index2++;
			}
			AddObj_TreeNode(TopTreeNode, ObjCMS, Index2, MyFunction.LanguageCollectStr[184], Image_Top, Create_TN_Tag(301, 4, 1, 3, 3, Index2, 255, 1620, 6, 0, 2, 1, 1, 0, 1));
			if (MyFunction.SetTabParameter[1, 1620] == 1)
			{
				AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[159], Image_I, Create_TN_Tag(302, 5, 1, 3, 3, Index2, 0, 1621, 6, 0, 5, 10, 2, 32, 127), Index2, 0);
				if (MyFunction.bRunSetBlock == 1 && MyFunction.SetTabParameter[1, 101] == 0)
				{
					if (MyFunction.SetTabParameter[1, 103] == 1)
					{
						AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[160], Image_I, Create_TN_Tag(303, 5, 1, 3, 3, Index2, 1, 1640, 6, 0, 7, 15, 2, 0, 1), Index2, 1);
						if (MyFunction.SetTabParameter[1, 1640] == 1)
							AddObj_TreeNodeBlock(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[161], 2, Create_TN_Tag(305, 5, 1, 3, 3, Index2, 2, 1641, 6, 0, 7, 15, 2, 0, 1), Index2, 2);
					}
				}
			}
			Index2++;
			AddObj_TreeNode(TopTreeNode, ObjCMS, Index2, MyFunction.LanguageCollectStr[185], Image_Top, Create_TN_Tag(301, 4, 1, 3, 3, Index2, 255, 1650, 6, 0, 2, 1, 1, 0, 1));
			if (MyFunction.SetTabParameter[1, 1650] == 1)
			{
				AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[159], Image_I, Create_TN_Tag(302, 5, 1, 3, 3, Index2, 0, 1651, 6, 0, 5, 10, 2, 32, 127), Index2, 0);
				if (MyFunction.bRunSetBlock == 1 && MyFunction.SetTabParameter[1, 101] == 0)
				{
					if (MyFunction.SetTabParameter[1, 103] == 1)
					{
						AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[160], Image_I, Create_TN_Tag(303, 5, 1, 3, 3, Index2, 1, 1670, 6, 0, 7, 22, 2, 0, 1), Index2, 1);
						if (MyFunction.SetTabParameter[1, 1670] == 1)
							AddObj_TreeNodeBlock(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[161], 2, Create_TN_Tag(305, 5, 1, 3, 3, Index2, 2, 1671, 6, 0, 7, 22, 2, 0, 1), Index2, 2);
					}
				}
			}
			Index2++;
			AddObj_TreeNode(TopTreeNode, ObjCMS, Index2, MyFunction.LanguageCollectStr[186], Image_Top, Create_TN_Tag(301, 4, 1, 3, 3, Index2, 255, 1680, 6, 0, 2, 1, 1, 0, 1));
			if (MyFunction.SetTabParameter[1, 1680] == 1)
			{
				AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[159], Image_I, Create_TN_Tag(302, 5, 1, 3, 3, Index2, 0, 1681, 6, 0, 5, 10, 2, 32, 127), Index2, 0);
				if (MyFunction.bRunSetBlock == 1 && MyFunction.SetTabParameter[1, 101] == 0)
				{
					if (MyFunction.SetTabParameter[1, 103] == 1)
					{
						AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[160], Image_I, Create_TN_Tag(303, 5, 1, 3, 3, Index2, 1, 1700, 6, 0, 7, 23, 2, 0, 1), Index2, 1);
						if (MyFunction.SetTabParameter[1, 1700] == 1)
							AddObj_TreeNodeBlock(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[161], 2, Create_TN_Tag(305, 5, 1, 3, 3, Index2, 2, 1701, 6, 0, 7, 23, 2, 0, 1), Index2, 2);
					}
				}
			}
			ObjTree.Nodes[1].Nodes[3].Nodes.Add(TopTreeNode);
		}

		/// <summary>
		/// Builds the output-format subtree for the Create_TN_RFID branch and appends it to
		/// ObjTree.Nodes[1] after that branch's four fixed children. It is therefore child 4,
		/// matching the 1, 4 position bytes in its tags. Index counts the children added so far,
		/// and optional nodes advance it only when they are added.
		/// </summary>
		private void Create_TN_OutputFormat(TreeView ObjTree, ContextMenuStrip ObjCMS)
		{
			short Image_I = 2;
			byte Index = 0;
			var TopTreeNode = new TreeNode(MyFunction.LanguageCollectStr[141]);
			TopTreeNode.ImageIndex = 0;
			TopTreeNode.SelectedImageIndex = 0;
			TopTreeNode.Tag = Create_TN_Tag(306, 2, 1, 4, 255, 255, 255, 11007, 2, 0, 0, 255, 255, 255, 255);
			if (MyFunction.SourceTableLoad > 1)
				Image_I = (short)(MyFunction.SourceTableLoad + 1);
			// When MyAutoRun_Type is not 0, an extra node (TabIndex 1920) takes position 0 and
			// every later section shifts down by one. A matching 1937 node is then added as the
			// final child.
			if (MyFunction.MyAutoRun_Type != 0)
			{
				AddObj_TreeNode(TopTreeNode, ObjCMS, Index, MyFunction.LanguageCollectStr[451], Image_I, Create_TN_Tag(453, 3, 1, 4, Index, 255, 255, 1920, 6, 0, 6, 16, 9, 0, 255));
				Index++;
			}
			// Each pair is a switch node plus one settings child, which appears only when the
			// switch's parameter is 1. The child always goes at position 0 of its switch.
			AddObj_TreeNode(TopTreeNode, ObjCMS, Index, MyFunction.LanguageCollectStr[142], Image_I, Create_TN_Tag(307, 3, 1, 4, Index, 255, 255, 130, 6, 0, 2, 1, 0, 0, 1));
			if (MyFunction.SetTabParameter[1, 130] == 1)
				AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[143], Image_I, Create_TN_Tag(307, 4, 1, 4, Index, 0, 255, 131, 6, 0, 2, 1, 0, 0, 1), Index, 0);
			Index++;
			AddObj_TreeNode(TopTreeNode, ObjCMS, Index, MyFunction.LanguageCollectStr[144], Image_I, Create_TN_Tag(307, 3, 1, 4, Index, 255, 255, 132, 6, 0, 2, 1, 0, 0, 1));
			if (MyFunction.SetTabParameter[1, 132] == 1)
				AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[145], Image_I, Create_TN_Tag(307, 4, 1, 4, Index, 0, 255, 133, 6, 0, 2, 1, 0, 0, 1), Index, 0);
			Index++;
			AddObj_TreeNode(TopTreeNode, ObjCMS, Index, MyFunction.LanguageCollectStr[148], Image_I, Create_TN_Tag(307, 3, 1, 4, Index, 255, 255, 140, 6, 0, 2, 1, 0, 0, 1));
			if (MyFunction.SetTabParameter[1, 140] == 1)
				AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[149], Image_I, Create_TN_Tag(307, 4, 1, 4, Index, 0, 255, 141, 6, 0, 2, 1, 0, 0, 1), Index, 0);
			Index++;
			AddObj_TreeNode(TopTreeNode, ObjCMS, Index, MyFunction.LanguageCollectStr[150], Image_I, Create_TN_Tag(307, 3, 1, 4, Index, 255, 255, 142, 6, 0, 2, 1, 0, 0, 1));
			if (MyFunction.SetTabParameter[1, 142] == 1)
				AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[151], Image_I, Create_TN_Tag(307, 4, 1, 4, Index, 0, 255, 143, 6, 0, 2, 1, 0, 0, 1), Index, 0);
			Index++;
			AddObj_TreeNode(TopTreeNode, ObjCMS, Index, MyFunction.LanguageCollectStr[146], Image_I, Create_TN_Tag(307, 3, 1, 4, Index, 255, 255, 134, 6, 0, 2, 1, 1, 0, 1));
			if (MyFunction.SetTabParameter[1, 134] == 1)
			{
				AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[147], Image_I, Create_TN_Tag(307, 4, 1, 4, Index, 0, 255, 135, 6, 0, 2, 1, 0, 0, 1), Index, 0);
				// TabIndex 1954 is below 1960, so this optional node is recorded in MyAutoRun and
				// gets the context menu like the other editable nodes.
				if (MyFunction.MyAutoRun_Type != 0)
					AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[448], Image_I, Create_TN_Tag(455, 4, 1, 4, Index, 1, 255, 1954, 6, 0, 2, 1, 0, 0, 1), Index, 1);
			}
			Index++;
			// The block section needs SetTabParameter[1, 101] == 0, a nonzero SetTabParameter[1,
			// 103] and SetTabParameter[1, 100] below 2. Index moves on only inside this test, so
			// no position is left empty when the section is absent.
			if (MyFunction.SetTabParameter[1, 101] == 0)
			{
				if (MyFunction.SetTabParameter[1, 103] > 0 && MyFunction.SetTabParameter[1, 100] < 2)
				{
					AddObj_TreeNode(TopTreeNode, ObjCMS, Index, MyFunction.LanguageCollectStr[152], Image_I, Create_TN_Tag(307, 3, 1, 4, Index, 255, 255, 160, 6, 0, 2, 1, 0, 0, 1));
					// With bRunSetBlock 1 and flag 160 set, the section gets children 0 to 2, and
					// the first may carry its own child. Children 3 and 4 are added when
					// CheckVersion returns more than 2. Without bRunSetBlock, that version-gated
					// pair takes positions 0 and 1 instead.
					if (MyFunction.bRunSetBlock == 1 && MyFunction.SetTabParameter[1, 160] == 1)
					{
						AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[153], Image_I, Create_TN_Tag(307, 4, 1, 4, Index, 0, 255, 161, 6, 0, 2, 1, 1, 0, 1), Index, 0);
						if (MyFunction.SetTabParameter[1, 161] == 1)
							AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[154], Image_I, Create_TN_Tag(307, 5, 1, 4, Index, 0, 0, 162, 6, 0, 2, 1, 1, 0, 1), Index, 0, 0);
						AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[155], Image_I, Create_TN_Tag(307, 4, 1, 4, Index, 1, 255, 163, 6, 0, 2, 1, 0, 0, 1), Index, 1);
						AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[156], Image_I, Create_TN_Tag(308, 4, 1, 4, Index, 2, 255, 170, 6, 0, 2, 1, 0, 0, 1), Index, 2);
						if (MyFunction.CheckVersion() > 2)
						{
							AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[457], Image_I, Create_TN_Tag(446, 4, 1, 4, Index, 3, 255, 164, 6, 0, 2, 1, 0, 0, 1), Index, 3);
							AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[456], Image_I, Create_TN_Tag(446, 4, 1, 4, Index, 4, 255, 165, 6, 0, 2, 1, 0, 0, 1), Index, 4);
						}
					}
					else if (MyFunction.CheckVersion() > 2 && MyFunction.SetTabParameter[1, 160] == 1)
					{
						AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[457], Image_I, Create_TN_Tag(446, 4, 1, 4, Index, 0, 255, 164, 6, 0, 2, 1, 0, 0, 1), Index, 0);
						AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[456], Image_I, Create_TN_Tag(446, 4, 1, 4, Index, 1, 255, 165, 6, 0, 2, 1, 0, 0, 1), Index, 1);
					}
					Index++;
				}
			}
			// The 190 node needs SetTabParameter[1, 103] == 0 and SetTabParameter[1, 100] not
			// equal to 1. The block section above needs 103 above 0, so at most one of the two is
			// added.
			if (MyFunction.SetTabParameter[1, 103] == 0 && MyFunction.SetTabParameter[1, 100] != 1)
			{
				AddObj_TreeNode(TopTreeNode, ObjCMS, Index, MyFunction.LanguageCollectStr[157], Image_I, Create_TN_Tag(309, 3, 1, 4, Index, 255, 255, 190, 6, 0, 2, 1, 0, 0, 1));
				Index++;
			}
			if (MyFunction.MyAutoRun_Type != 0)
				AddObj_TreeNode(TopTreeNode, ObjCMS, Index, MyFunction.LanguageCollectStr[452], Image_I, Create_TN_Tag(454, 3, 1, 4, Index, 255, 255, 1937, 6, 0, 6, 16, 9, 0, 255));
			ObjTree.Nodes[1].Nodes.Add(TopTreeNode);
		}

		/// <summary>
		/// Builds the reader branch used when My_RunRFID is not 2 and adds it at root level. It
		/// then adds the tag-type subtrees under its fourth child and the output-format subtree
		/// after it. Its fixed children are 0 (parameter 100), 1 (parameter 103), 2 (a group) and 3
		/// (parameter 110).
		/// </summary>
		private void Create_TN_RFID(TreeView ObjTree, ContextMenuStrip ObjCMS)
		{
			short Image_I = 2;
			var TopTreeNode = new TreeNode(MyFunction.LanguageCollectStr[128]);
			TopTreeNode.ImageIndex = 0;
			TopTreeNode.SelectedImageIndex = 0;
			TopTreeNode.Tag = Create_TN_Tag(292, 1, 1, 255, 255, 255, 255, 11001, 2, 0, 0, 255, 255, 255, 255);
			if (MyFunction.SourceTableLoad > 1)
				Image_I = (short)(MyFunction.SourceTableLoad + 1);
			AddObj_TreeNode(TopTreeNode, ObjCMS, 0, MyFunction.LanguageCollectStr[129], Image_I, Create_TN_Tag(293, 2, 1, 0, 255, 255, 255, 100, 6, 0, 4, 1, 0, 0, 2));
			// When SetTabParameter[1, 100] is 2, this forces SetTabParameter[1, 103] to 0 in the
			// shared table before the 103 node and the output-format builder read it. Example: 100
			// = 2 and 103 = 1 leaves 103 = 0, which hides the block section and shows the 190 node
			// in the output format.
			if (MyFunction.SetTabParameter[1, 100] == 2)
			{
				if (MyFunction.SetTabParameter[1, 103] != 0)
					MyFunction.SetTabParameter[1, 103] = 0;
			}
			AddObj_TreeNode(TopTreeNode, ObjCMS, 1, MyFunction.LanguageCollectStr[131], Image_I, Create_TN_Tag(295, 2, 1, 1, 255, 255, 255, 103, 6, 0, 4, 1, 0, 0, 2));
			// These two children of the 103 node use the fixed icon 1 rather than Image_I. They
			// need both a nonzero 103 value and MyAutoRun_Type above 1.
			if (MyFunction.SetTabParameter[1, 103] > 0 && MyFunction.MyAutoRun_Type > 1)
			{
				AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[402], 1, Create_TN_Tag(406, 3, 1, 1, 0, 255, 255, 1006, 6, 0, 6, 2, 0, 0, 255), 1, 0);
				AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[403], 1, Create_TN_Tag(407, 3, 1, 1, 1, 255, 255, 1008, 6, 0, 6, 2, 1, 0, 255), 1, 1);
			}
			AddObj_TreeNode(TopTreeNode, ObjCMS, 2, MyFunction.LanguageCollectStr[133], 0, Create_TN_Tag(297, 2, 1, 2, 255, 255, 255, 11002, 2, 0, 0, 255, 255, 255, 255));
			// Copies the current value of SetTabParameter[1, 100] into the node's
			// InputStructure[3]. A later change to parameter 100 is not reflected until the tree
			// is rebuilt.
			AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[134], Image_I, Create_TN_Tag(298, 3, 1, 2, 0, 255, 255, 107, 6, 0, 3, 1, MyFunction.SetTabParameter[1, 100], 0, 255), 2, 0);
			AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[135], Image_I, Create_TN_Tag(299, 3, 1, 2, 1, 255, 255, 108, 6, 0, 3, 1, 0, 0, 15), 2, 1);
			// The optional 1955 child needs SetTabParameter[1, 100] == 1 and either
			// CheckTabIsLoad[2, 1955] or MyAutoRun_Type above 1.
			if (MyFunction.SetTabParameter[1, 100] == 1 && (MyFunction.CheckTabIsLoad[2, 1955] || MyFunction.MyAutoRun_Type > 1))
				AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[261], Image_I, Create_TN_Tag(261, 3, 1, 2, 2, 255, 255, 1955, 6, 0, 3, 1, 0, 0, 255), 2, 2);
			AddObj_TreeNode(TopTreeNode, ObjCMS, 3, MyFunction.LanguageCollectStr[136], Image_I, Create_TN_Tag(300, 2, 1, 3, 255, 255, 255, 110, 6, 0, 6, 4, 1, 0, 1));
			// The branch must be in the tree before the tag-type builders run, because they look
			// it up as ObjTree.Nodes[1]. That index is right only because Create_TreeNode added
			// exactly one root node first.
			ObjTree.Nodes.Add(TopTreeNode);

			// The tag-type subtrees are added only when NameTagS is true, one per flag 110 to 113
			// that equals 1, in the fixed order 14443A, 15693, 14443B, NFC. A disabled type leaves
			// no gap, so later types take the earlier positions under child 3.
			if (MyFunction.NameTagS)
			{
				if (MyFunction.SetTabParameter[1, 110] == 1)
					Create_TN_SelectTag14443A(ObjTree, ObjCMS);
				if (MyFunction.SetTabParameter[1, 111] == 1)
					Create_TN_SelectTag15693(ObjTree, ObjCMS);
				if (MyFunction.SetTabParameter[1, 112] == 1)
					Create_TN_SelectTag14443B(ObjTree, ObjCMS);
				if (MyFunction.SetTabParameter[1, 113] == 1)
					Create_TN_SelectTag_NFC(ObjTree, ObjCMS);
			}
			Create_TN_OutputFormat(ObjTree, ObjCMS);
		}


		/// <summary>
		/// Joins Len entries of LanguageCollectStr, chosen by the indices in Index, with no
		/// separator. Example: {92, 235} with Len 2 gives LanguageCollectStr[92] +
		/// LanguageCollectStr[235]. Len must not exceed Index.Length.
		/// </summary>
		private string ShowTitleItem(short[] Index, byte Len)
		{
			var str = "";
			for (byte I = 0; I < Len; I++)
				str = str + MyFunction.LanguageCollectStr[Index[I]];
			return str;
		}

		/// <summary>
		/// Builds the output-format subtree for the My_RunRFID == 2 branch and appends it to
		/// ObjTree.Nodes[1]. Which pairs appear depends mostly on SetTabParameter[1, 103]. Each
		/// caption joins a row string with string 92 for the switch node or string 93 for its
		/// child.
		/// </summary>
		private void Create_TN_OutputFormat_UHF(TreeView ObjTree, ContextMenuStrip ObjCMS)
		{
			byte Index = 0;
			var TopTreeNode = new TreeNode(MyFunction.LanguageCollectStr[141]);
			byte Top_Place = 5;
			short Image_I = 2;
			// Top_Place is this subtree's position under the reader branch. Create_TN_RFID_UHF
			// adds its fourth group only when SetTabParameter[1, 103] is not 1, so the subtree is
			// child 4 when 103 is 1 and child 5 otherwise. Top_Place is the second TN_Place byte of
			// every tag here.
			if (MyFunction.SetTabParameter[1, 103] == 1)
				Top_Place = 4;
			if (MyFunction.SourceTableLoad > 1)
				Image_I = (short)(MyFunction.SourceTableLoad + 1);
			// Unlike the other top nodes, this one is editable: it uses Image_I and TabIndex 136,
			// so it is recorded in MyAutoRun and gets the context menu.
			TopTreeNode.ImageIndex = Image_I;
			TopTreeNode.SelectedImageIndex = Image_I;
			TopTreeNode.Tag = Create_TN_Tag(306, 2, 1, Top_Place, 255, 255, 255, 136, 6, 0, 4, 1, 0, 0, 1);
			TopTreeNode.ContextMenuStrip = ObjCMS;
			short[] TabStr = new short[2];
			TabStr[0] = 92;
			TabStr[1] = 235;
			// The 166 node is always first, at position 0, followed by the 130 and 140 pairs at 1
			// and 2.
			AddObj_TreeNode(TopTreeNode, ObjCMS, Index, ShowTitleItem(TabStr, 2), Image_I, Create_TN_Tag(446, 3, 1, Top_Place, Index, 255, 255, 166, 6, 0, 2, 1, 0, 0, 1));
			Index++;
			TabStr[0] = 142;
			TabStr[1] = 92;
			AddObj_TreeNode(TopTreeNode, ObjCMS, Index, ShowTitleItem(TabStr, 2), Image_I, Create_TN_Tag(415, 3, 1, Top_Place, Index, 255, 255, 130, 6, 0, 2, 1, 0, 0, 1));
			if (MyFunction.SetTabParameter[1, 130] == 1)
			{
				TabStr[0] = 142;
				TabStr[1] = 93;
				AddObj_TreeNode(TopTreeNode, ObjCMS, ShowTitleItem(TabStr, 2), Image_I, Create_TN_Tag(416, 4, 1, Top_Place, Index, 0, 255, 131, 6, 0, 2, 1, 0, 0, 1), Index, 0);
			}
			Index++;
			TabStr[0] = 86;
			TabStr[1] = 92;
			AddObj_TreeNode(TopTreeNode, ObjCMS, Index, ShowTitleItem(TabStr, 2), Image_I, Create_TN_Tag(417, 3, 1, Top_Place, Index, 255, 255, 140, 6, 0, 2, 1, 0, 0, 1));
			if (MyFunction.SetTabParameter[1, 140] == 1)
			{
				TabStr[0] = 86;
				TabStr[1] = 93;
				AddObj_TreeNode(TopTreeNode, ObjCMS, ShowTitleItem(TabStr, 2), Image_I, Create_TN_Tag(418, 4, 1, Top_Place, Index, 0, 255, 141, 6, 0, 2, 1, 0, 0, 1), Index, 0);
			}
			Index++;
			// Values 0 and 2 of parameter 103 add the 132 and 134 pairs, each taking one position.
			if (MyFunction.SetTabParameter[1, 103] == 0 || MyFunction.SetTabParameter[1, 103] == 2)
			{
				TabStr[0] = 87;
				TabStr[1] = 92;
				AddObj_TreeNode(TopTreeNode, ObjCMS, Index, ShowTitleItem(TabStr, 2), Image_I, Create_TN_Tag(419, 3, 1, Top_Place, Index, 255, 255, 132, 6, 0, 2, 1, 0, 0, 1));
				if (MyFunction.SetTabParameter[1, 132] == 1)
				{
					TabStr[0] = 87;
					TabStr[1] = 93;
					AddObj_TreeNode(TopTreeNode, ObjCMS, ShowTitleItem(TabStr, 2), Image_I, Create_TN_Tag(420, 4, 1, Top_Place, Index, 0, 255, 133, 6, 0, 2, 1, 0, 0, 1), Index, 0);
				}
				Index++;
				TabStr[0] = 88;
				TabStr[1] = 92;
				AddObj_TreeNode(TopTreeNode, ObjCMS, Index, ShowTitleItem(TabStr, 2), Image_I, Create_TN_Tag(421, 3, 1, Top_Place, Index, 255, 255, 134, 6, 0, 2, 1, 1, 0, 1));
				if (MyFunction.SetTabParameter[1, 134] == 1)
				{
					TabStr[0] = 88;
					TabStr[1] = 93;
					AddObj_TreeNode(TopTreeNode, ObjCMS, ShowTitleItem(TabStr, 2), Image_I, Create_TN_Tag(422, 4, 1, Top_Place, Index, 0, 255, 135, 6, 0, 2, 1, 0, 0, 1), Index, 0);
				}
				Index++;
			}
			if (MyFunction.SetTabParameter[1, 103] == 0 || MyFunction.SetTabParameter[1, 103] == 2)
			{
				TabStr[0] = 89;
				TabStr[1] = 92;
				AddObj_TreeNode(TopTreeNode, ObjCMS, Index, ShowTitleItem(TabStr, 2), Image_I, Create_TN_Tag(423, 3, 1, Top_Place, Index, 255, 255, 160, 6, 0, 2, 1, 0, 0, 1));
				if (MyFunction.SetTabParameter[1, 160] == 1)
				{
					TabStr[0] = 89;
					TabStr[1] = 93;
					AddObj_TreeNode(TopTreeNode, ObjCMS, ShowTitleItem(TabStr, 2), Image_I, Create_TN_Tag(424, 4, 1, Top_Place, Index, 0, 255, 161, 6, 0, 2, 1, 0, 0, 1), Index, 0);
				}
				Index++;
			}
			// The 162 pair also needs SetTabParameter[1, 101] == 0 and the 210 flag set. In
			// Create_TN_RFID_UHF, the 210 node itself is shown only under the same 103 values.
			if (MyFunction.SetTabParameter[1, 101] == 0 && MyFunction.SetTabParameter[1, 210] == 1)
			{
				if (MyFunction.SetTabParameter[1, 103] == 0 || MyFunction.SetTabParameter[1, 103] == 2)
				{
					TabStr[0] = 90;
					TabStr[1] = 92;
					AddObj_TreeNode(TopTreeNode, ObjCMS, Index, ShowTitleItem(TabStr, 2), Image_I, Create_TN_Tag(425, 3, 1, Top_Place, Index, 255, 255, 162, 6, 0, 2, 1, 0, 0, 1));
					if (MyFunction.SetTabParameter[1, 162] == 1)
					{
						TabStr[0] = 90;
						TabStr[1] = 93;
						AddObj_TreeNode(TopTreeNode, ObjCMS, ShowTitleItem(TabStr, 2), Image_I, Create_TN_Tag(426, 4, 1, Top_Place, Index, 0, 255, 163, 6, 0, 2, 1, 0, 0, 1), Index, 0);
					}
					Index++;
				}
			}
			// The 137 pair appears for any nonzero 103 except 3, so the value 2 shows it together
			// with the pairs above. Example: 103 = 2 and 101 = 0 with the 210 flag set gives 166,
			// 130, 140, 132, 134, 160, 162 and 137 at positions 0 to 7. The 190 node follows at 8
			// if SetTabParameter[1, 100] is 0.
			if (MyFunction.SetTabParameter[1, 103] > 0 && MyFunction.SetTabParameter[1, 103] != 3)
			{
				TabStr[0] = 91;
				TabStr[1] = 92;
				AddObj_TreeNode(TopTreeNode, ObjCMS, Index, ShowTitleItem(TabStr, 2), Image_I, Create_TN_Tag(427, 3, 1, Top_Place, Index, 255, 255, 137, 6, 0, 2, 1, 1, 0, 1));
				if (MyFunction.SetTabParameter[1, 137] == 1)
				{
					TabStr[0] = 91;
					TabStr[1] = 93;
					AddObj_TreeNode(TopTreeNode, ObjCMS, ShowTitleItem(TabStr, 2), Image_I, Create_TN_Tag(428, 4, 1, Top_Place, Index, 0, 255, 138, 6, 0, 2, 1, 0, 0, 1), Index, 0);
				}
				Index++;
			}
			// Values above 2 with 101 == 0 add the 164 pair and the 170 node, taking two positions
			// in all.
			if (MyFunction.SetTabParameter[1, 103] > 2 && MyFunction.SetTabParameter[1, 101] == 0)
			{
				TabStr[0] = 350;
				TabStr[1] = 92;
				AddObj_TreeNode(TopTreeNode, ObjCMS, Index, ShowTitleItem(TabStr, 2), Image_I, Create_TN_Tag(429, 3, 1, Top_Place, Index, 255, 255, 164, 6, 0, 2, 1, 0, 0, 1));
				if (MyFunction.SetTabParameter[1, 164] == 1)
				{
					TabStr[0] = 350;
					TabStr[1] = 93;
					AddObj_TreeNode(TopTreeNode, ObjCMS, ShowTitleItem(TabStr, 2), Image_I, Create_TN_Tag(430, 4, 1, Top_Place, Index, 0, 255, 165, 6, 0, 2, 1, 0, 0, 1), Index, 0);
				}
				Index++;
				AddObj_TreeNode(TopTreeNode, ObjCMS, Index, MyFunction.LanguageCollectStr[412], Image_I, Create_TN_Tag(431, 3, 1, Top_Place, Index, 255, 255, 170, 6, 0, 2, 1, 0, 0, 1));
				Index++;
			}
			// The 190 node comes last and needs both 101 and 100 to be 0. Index is not advanced
			// after it because nothing follows.
			if (MyFunction.SetTabParameter[1, 101] == 0)
			{
				if (MyFunction.SetTabParameter[1, 100] == 0)
					AddObj_TreeNode(TopTreeNode, ObjCMS, Index, MyFunction.LanguageCollectStr[157], Image_I, Create_TN_Tag(309, 3, 1, Top_Place, Index, 255, 255, 190, 6, 0, 2, 1, 0, 0, 1));
			}
			ObjTree.Nodes[1].Nodes.Add(TopTreeNode);
		}

		/// <summary>
		/// Builds the reader branch used when My_RunRFID is 2. It has child 0 for parameter 100,
		/// child 1 for parameter 101 with its settings, group 2 with 107 and 108, an optional group
		/// at 3, and a last group at 3 or 4. It then adds the subtree from
		/// Create_TN_OutputFormat_UHF and never calls the tag-type builders.
		/// </summary>
		private void Create_TN_RFID_UHF(TreeView ObjTree, ContextMenuStrip ObjCMS)
		{
			short Image_I = 2;
			var TopTreeNode = new TreeNode(MyFunction.LanguageCollectStr[127]);
			TopTreeNode.ImageIndex = 0;
			TopTreeNode.SelectedImageIndex = 0;
			TopTreeNode.Tag = Create_TN_Tag(292, 1, 1, 255, 255, 255, 255, 11001, 2, 0, 0, 255, 255, 255, 255);
			if (MyFunction.SourceTableLoad > 1)
				Image_I = (short)(MyFunction.SourceTableLoad + 1);
			// IsNew_Read changes only the last InputStructure byte of the 100 node and of the 115
			// node below it. Positions and captions stay the same.
			if (MyFunction.IsNew_Read)
				AddObj_TreeNode(TopTreeNode, ObjCMS, 0, MyFunction.LanguageCollectStr[129], Image_I, Create_TN_Tag(293, 2, 1, 0, 255, 255, 255, 100, 6, 0, 4, 1, 0, 0, 2));
			else
				AddObj_TreeNode(TopTreeNode, ObjCMS, 0, MyFunction.LanguageCollectStr[129], Image_I, Create_TN_Tag(293, 2, 1, 0, 255, 255, 255, 100, 6, 0, 4, 1, 0, 0, 1));
			AddObj_TreeNode(TopTreeNode, ObjCMS, 1, MyFunction.LanguageCollectStr[130], Image_I, Create_TN_Tag(294, 2, 1, 1, 255, 255, 255, 101, 6, 0, 4, 1, 0, 0, 1));
			AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[404], Image_I, Create_TN_Tag(408, 3, 1, 1, 0, 255, 255, 114, 6, 0, 3, 1, 0, 0, 3), 1, 0);
			if (MyFunction.IsNew_Read)
				AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[405], Image_I, Create_TN_Tag(409, 3, 1, 1, 1, 255, 255, 115, 6, 0, 3, 1, 1, 0, 2), 1, 1);
			else
				AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[405], Image_I, Create_TN_Tag(409, 3, 1, 1, 1, 255, 255, 115, 6, 0, 3, 1, 1, 0, 1), 1, 1);
			// With SetTabParameter[1, 101] == 0, the 101 node gets the 103 node at position 2. The
			// 210 node goes at 3 when 103 is 0 or 2. When 103 is above 2, three grandchildren go
			// under the 103 node, and the 1006 and 1008 ones use icon 1.
			if (MyFunction.SetTabParameter[1, 101] == 0)
			{
				AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[131], Image_I, Create_TN_Tag(386, 3, 1, 1, 2, 255, 255, 103, 6, 0, 4, 1, 2, 0, 3), 1, 2);
				if (MyFunction.SetTabParameter[1, 103] == 0 || MyFunction.SetTabParameter[1, 103] == 2)
					AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[197], Image_I, Create_TN_Tag(385, 3, 1, 1, 3, 255, 255, 210, 6, 0, 2, 1, 0, 0, 1), 1, 3);
				if (MyFunction.SetTabParameter[1, 103] > 2)
				{
					AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[99], Image_I, Create_TN_Tag(387, 4, 1, 1, 2, 0, 255, 211, 6, 0, 5, 4, 3, 0, 15), 1, 2, 0);
					AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[402], 1, Create_TN_Tag(406, 4, 1, 1, 2, 1, 255, 1006, 6, 0, 6, 2, 0, 0, 255), 1, 2, 1);
					AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[403], 1, Create_TN_Tag(407, 4, 1, 1, 2, 2, 255, 1008, 6, 0, 6, 2, 1, 0, 255), 1, 2, 2);
				}
			}
			else
			{
				// Otherwise SetTabParameter[1, 103] is clamped in the shared table, and any value
				// above 1 becomes 0. For example, 103 = 3 becomes 0, so the later group test and
				// Create_TN_OutputFormat_UHF treat it as 0. The 104 node then takes position 3.
				if (MyFunction.SetTabParameter[1, 103] > 1)
					MyFunction.SetTabParameter[1, 103] = 0;
				AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[131], Image_I, Create_TN_Tag(386, 3, 1, 1, 2, 255, 255, 103, 6, 0, 4, 1, 0, 0, 1), 1, 2);
				AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[132], Image_I, Create_TN_Tag(296, 3, 1, 1, 3, 255, 255, 104, 6, 0, 3, 1, 64, 1, 128), 1, 3);
			}
			AddObj_TreeNode(TopTreeNode, ObjCMS, 2, MyFunction.LanguageCollectStr[133], 0, Create_TN_Tag(297, 2, 1, 2, 255, 255, 255, 11002, 2, 0, 0, 255, 255, 255, 255));
			// As in Create_TN_RFID, the 107 node copies the current SetTabParameter[1, 100] into
			// InputStructure[3].
			AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[134], Image_I, Create_TN_Tag(298, 3, 1, 2, 0, 255, 255, 107, 6, 0, 3, 1, MyFunction.SetTabParameter[1, 100], 0, 255), 2, 0);
			AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[135], Image_I, Create_TN_Tag(299, 3, 1, 2, 1, 255, 255, 108, 6, 0, 3, 1, 0, 0, 15), 2, 1);
			// Index is the position of the last group. It is 3, or 4 when the group of four icon-1
			// nodes is added because SetTabParameter[1, 103] is not 1.
			byte Index = 3;
			if (MyFunction.SetTabParameter[1, 103] != 1)
			{
				AddObj_TreeNode(TopTreeNode, ObjCMS, 3, MyFunction.LanguageCollectStr[94], 0, Create_TN_Tag(388, 2, 1, 3, 255, 255, 255, 11008, 2, 0, 0, 255, 255, 255, 255));
				short[] TabStr = new short[2];
				TabStr[0] = 87;
				TabStr[1] = 169;
				AddObj_TreeNode(TopTreeNode, ObjCMS, ShowTitleItem(TabStr, 2), 1, Create_TN_Tag(413, 3, 1, 3, 0, 255, 255, 150, 6, 0, 6, 18, 16, 0, 1), 3, 0);
				TabStr[0] = 95;
				TabStr[1] = 98;
				AddObj_TreeNode(TopTreeNode, ObjCMS, ShowTitleItem(TabStr, 2), 1, Create_TN_Tag(390, 3, 1, 3, 1, 255, 255, 1710, 6, 0, 6, 5, 67, 0, 255), 3, 1);
				TabStr[0] = 96;
				TabStr[1] = 98;
				AddObj_TreeNode(TopTreeNode, ObjCMS, ShowTitleItem(TabStr, 2), 1, Create_TN_Tag(391, 3, 1, 3, 2, 255, 255, 1777, 6, 0, 6, 5, 67, 0, 255), 3, 2);
				AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[97], 1, Create_TN_Tag(414, 3, 1, 3, 3, 255, 255, 155, 6, 0, 6, 18, 16, 0, 1), 3, 3);
				Index++;
			}
			// This group's position is also the second TN_Place byte of its tag and of its 148
			// child's tag, so both follow the shift.
			AddObj_TreeNode(TopTreeNode, ObjCMS, Index, MyFunction.LanguageCollectStr[352], 0, Create_TN_Tag(392, 2, 1, Index, 255, 255, 255, 11009, 2, 0, 0, 255, 255, 255, 255));
			AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[353], Image_I, Create_TN_Tag(392, 3, 1, Index, 0, 255, 255, 148, 6, 0, 4, 1, 5, 1, 5), Index, 0);
			ObjTree.Nodes.Add(TopTreeNode);
			// The output-format subtree follows this branch, and its position byte Top_Place comes
			// from the same 103 test used above.
			Create_TN_OutputFormat_UHF(ObjTree, ObjCMS);
		}

		/// <summary>
		/// Builds the general-options branch, the third root-level node, with children 0 to 7.
		/// Child 2 (parameter 60) varies the most. When SetTabParameter[1, 60] is 3 it holds a
		/// single group; otherwise it holds a run of optional nodes placed by Index, with Index2
		/// numbering the children of its 12003 group.
		/// </summary>
		private void Create_TN_Normal(TreeView ObjTree, ContextMenuStrip ObjCMS)
		{
			short Image_I = 2;
			var TopTreeNode = new TreeNode(MyFunction.LanguageCollectStr[102]);
			TopTreeNode.ImageIndex = 0;
			TopTreeNode.SelectedImageIndex = 0;
			TopTreeNode.Tag = Create_TN_Tag(273, 1, 2, 255, 255, 255, 255, 12001, 2, 0, 0, 255, 255, 255, 255);
			if (MyFunction.SourceTableLoad > 1)
				Image_I = (short)(MyFunction.SourceTableLoad + 1);
			AddObj_TreeNode(TopTreeNode, ObjCMS, 0, MyFunction.LanguageCollectStr[104], Image_I, Create_TN_Tag(432, 2, 2, 0, 255, 255, 255, 50, 6, 0, 4, 1, 8, 0, 15));
			AddObj_TreeNode(TopTreeNode, ObjCMS, 1, MyFunction.LanguageCollectStr[105], Image_I, Create_TN_Tag(433, 2, 2, 1, 255, 255, 255, 51, 6, 0, 4, 1, 0, 0, 1));
			byte Index = 0;
			// MyAutoRun_Type above 0 only changes the last InputStructure byte of the 60 node, 7
			// instead of 6.
			if (MyFunction.MyAutoRun_Type > 0)
			{
				AddObj_TreeNode(TopTreeNode, ObjCMS, 2, MyFunction.LanguageCollectStr[103], Image_I, Create_TN_Tag(275, 2, 2, 2, 255, 255, 255, 60, 6, 0, 4, 1, 4, 1, 7));
			}
			else
			{
				AddObj_TreeNode(TopTreeNode, ObjCMS, 2, MyFunction.LanguageCollectStr[103], Image_I, Create_TN_Tag(275, 2, 2, 2, 255, 255, 255, 60, 6, 0, 4, 1, 4, 1, 6));
			}
			Index = 0;
			// Value 3 gives child 2 a single group at position 0 holding the 52 node and, when
			// IsRun_RFID_Type is 1, the 55 node. None of the later child-2 nodes are added in that
			// case.
			if (MyFunction.SetTabParameter[1, 60] == 3)
			{
				AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[106], 0, Create_TN_Tag(277, 3, 2, 2, 0, 255, 255, 12002, 2, 0, 0, 255, 255, 255, 255), 2, 0);
				AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[107], Image_I, Create_TN_Tag(441, 4, 2, 2, 0, 0, 255, 52, 6, 0, 5, 1, 44, 32, 127), 2, 0, 0);
				if (MyFunction.IsRun_RFID_Type == 1)
					AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[108], Image_I, Create_TN_Tag(277, 4, 2, 2, 0, 1, 255, 55, 6, 0, 6, 3, 4, 0, 3), 2, 0, 1);
				Index++;
			}
			else
			{
				// For values other than 3, the optional 52 node comes first, at position 0, when
				// MyAutoRun_Type is above 1 and IsRun_RFID_Type is 1.
				if (MyFunction.MyAutoRun_Type > 1 && MyFunction.IsRun_RFID_Type == 1)
				{
					AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[107], Image_I, Create_TN_Tag(459, 3, 2, 2, Index, 255, 255, 52, 6, 0, 6, 1, 44, 0, 255), 2, Index);
					Index++;
				}
				// The group is added for values 4 to 7 of parameter 60, since the two tests
				// together cover 4, 5, 6 and 7. Index2 numbers its children. Example: value 5 with
				// WriteTagS true, My_RunRFID not 1 and the other flags off gives 11 at 0, 2 at 1,
				// 90 at 2 and 119 at 3.
				if (MyFunction.SetTabParameter[1, 60] >= 4 && MyFunction.SetTabParameter[1, 60] <= 6 || MyFunction.SetTabParameter[1, 60] == 7)
				{
					AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[109], 0, Create_TN_Tag(434, 3, 2, 2, Index, 255, 255, 12003, 2, 0, 0, 255, 255, 255, 255), 2, Index);
					byte Index2 = 0;
					if (MyFunction.SetTabParameter[1, 60] != 6)
					{
						AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[110], Image_I, Create_TN_Tag(278, 4, 2, 2, Index, 0, 255, 11, 6, 0, 5, 16, 2, 32, 127), 2, Index, Index2);
						Index2++;
					}
					if (MyFunction.SetTabParameter[1, 60] == 6)
					{
						AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[198], Image_I, Create_TN_Tag(435, 4, 2, 2, Index, Index2, 255, 1850, 6, 0, 5, 12, 3, 48, 70), 2, Index, Index2);
						Index2++;
					}
					if (MyFunction.SetTabParameter[1, 60] == 5 || MyFunction.SetTabParameter[1, 60] == 7)
					{
						AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[112], Image_I, Create_TN_Tag(280, 4, 2, 2, Index, Index2, 255, 2, 6, 0, 5, 8, 1, 48, 57), 2, Index, Index2);
						Index2++;
					}
					// The 28 node needs bRunSetAdvanced and bRunSetOccultation both 1 and
					// parameter 60 equal to 4. Its 30 sibling follows only when SetTabParameter[1,
					// 28] is 1.
					if (MyFunction.bRunSetAdvanced == 1 && MyFunction.bRunSetOccultation == 1 && MyFunction.SetTabParameter[1, 60] == 4)
					{
						AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[242], Image_I, Create_TN_Tag(281, 4, 2, 2, Index, Index2, 255, 28, 6, 0, 4, 1, 2, 0, 2), 2, Index, Index2);
						Index2++;
						if (MyFunction.SetTabParameter[1, 28] == 1)
						{
							AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[243], Image_I, Create_TN_Tag(281, 4, 2, 2, Index, Index2, 255, 30, 6, 0, 6, 20, 9, 0, 255), 2, Index, Index2);
							Index2++;
						}
					}
					if (MyFunction.WriteTagS)
					{
						AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[74], Image_I, Create_TN_Tag(74, 4, 2, 2, Index, Index2, 255, 90, 6, 0, 5, 20, 3, 48, 70), 2, Index, Index2);
						Index2++;
						AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[109], Image_I, Create_TN_Tag(74, 4, 2, 2, Index, Index2, 255, 119, 6, 0, 4, 1, 0, 0, 1), 2, Index, Index2);
						Index2++;
					}

					// The 1862 and 1875 nodes use icon 5 and only two InputStructure bytes. Their
					// TabIndex is below 1960, so they are still recorded in MyAutoRun and get the
					// context menu.
					if (Properties.Settings.Default.My_RunRFID == 1)
					{
						AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[444], 5, Create_TN_Tag(442, 4, 2, 2, Index, Index2, 255, 1862, 2, 0, 0, 255, 255, 255, 255), 2, Index, Index2);
						Index2++;
						AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[445], 5, Create_TN_Tag(443, 4, 2, 2, Index, Index2, 255, 1875, 2, 0, 0, 255, 255, 255, 255), 2, Index, Index2);
						Index2++;
					}
					Index++;
				}
				// Two more children follow when parameter 60 is above 3, MyAutoRun_Type is above 1
				// and IsRun_RFID_Type is 1: the TabIndex 0 node, and the 1956 node with a 55 child
				// under it.
				if (MyFunction.SetTabParameter[1, 60] > 3 && MyFunction.MyAutoRun_Type > 1 && MyFunction.IsRun_RFID_Type == 1)
				{
					AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[111], Image_I, Create_TN_Tag(279, 3, 2, 2, Index, 255, 255, 0, 6, 0, 2, 1, 0, 0, 1), 2, Index);
					Index++;
					AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[269], Image_I, Create_TN_Tag(458, 3, 2, 2, Index, 255, 255, 1956, 6, 0, 2, 1, 0, 0, 1), 2, Index);
					AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[108], Image_I, Create_TN_Tag(460, 4, 2, 2, Index, 0, 255, 55, 6, 0, 6, 3, 4, 0, 3), 2, Index, 0);
					Index++;
				}
				// Values 2, 4 and 6 add a group with three fixed children: 61, 62 and 63.
				if (MyFunction.SetTabParameter[1, 60] == 2 || MyFunction.SetTabParameter[1, 60] == 4 || MyFunction.SetTabParameter[1, 60] == 6)
				{
					AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[113], 0, Create_TN_Tag(283, 3, 2, 2, Index, 255, 255, 12004, 2, 0, 0, 255, 255, 255, 255), 2, Index);
					AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[114], Image_I, Create_TN_Tag(282, 4, 2, 2, Index, 0, 255, 61, 6, 0, 4, 1, 0, 0, 23), 2, Index, 0);
					AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[115], Image_I, Create_TN_Tag(436, 4, 2, 2, Index, 1, 255, 62, 6, 0, 4, 1, 0, 0, 1), 2, Index, 1);
					AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[116], Image_I, Create_TN_Tag(437, 4, 2, 2, Index, 2, 255, 63, 6, 0, 4, 1, 0, 0, 2), 2, Index, 2);
					Index++;
				}
				// The InputStructure bytes of the 64 and 65 nodes depend on whether MyAutoRun_Type
				// is below 3. The 65 node is left out when parameter 60 is 6.
				if (MyFunction.MyAutoRun_Type < 3)
				{
					AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[117], Image_I, Create_TN_Tag(284, 3, 2, 2, Index, 255, 255, 64, 6, 0, 4, 1, 0, 0, 10), 2, Index);
					Index++;
					if (MyFunction.SetTabParameter[1, 60] != 6)
					{
						AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[118], Image_I, Create_TN_Tag(285, 3, 2, 2, Index, 255, 255, 65, 6, 0, 4, 1, 0, 0, 5), 2, Index);
						Index++;
					}
				}
				else
				{
					AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[117], Image_I, Create_TN_Tag(284, 3, 2, 2, Index, 255, 255, 64, 6, 0, 3, 1, 0, 0, 255), 2, Index);
					Index++;
					if (MyFunction.SetTabParameter[1, 60] != 6)
					{
						AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[118], Image_I, Create_TN_Tag(285, 3, 2, 2, Index, 255, 255, 65, 6, 0, 3, 1, 0, 0, 255), 2, Index);
						Index++;
					}
				}
				// The 66 node is always the last child of child 2, at whatever position Index has
				// reached.
				AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[119], Image_I, Create_TN_Tag(438, 3, 2, 2, Index, 255, 255, 66, 6, 0, 6, 2, 2, 0, 255), 2, Index);
			}
			// Children 3 to 7 sit at fixed positions. Children 3 and 4 each have one optional
			// settings child, shown when SetTabParameter[1, 71] is 1 and when SetTabParameter[1,
			// 75] is nonzero.
			AddObj_TreeNode(TopTreeNode, ObjCMS, 3, MyFunction.LanguageCollectStr[120], Image_I, Create_TN_Tag(287, 2, 2, 3, 255, 255, 255, 71, 6, 0, 2, 1, 1, 0, 1));
			if (MyFunction.SetTabParameter[1, 71] == 1)
				AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[121], Image_I, Create_TN_Tag(439, 3, 2, 3, 0, 255, 255, 72, 6, 0, 6, 2, 1, 48, 57), 3, 0);
			AddObj_TreeNode(TopTreeNode, ObjCMS, 4, MyFunction.LanguageCollectStr[122], Image_I, Create_TN_Tag(288, 2, 2, 4, 255, 255, 255, 75, 6, 0, 4, 1, 2, 0, 3));
			if (MyFunction.SetTabParameter[1, 75] != 0)
				AddObj_TreeNode(TopTreeNode, ObjCMS, MyFunction.LanguageCollectStr[123], Image_I, Create_TN_Tag(440, 3, 2, 4, 0, 255, 255, 76, 6, 0, 3, 1, 15, 5, 50), 4, 0);
			AddObj_TreeNode(TopTreeNode, ObjCMS, 5, MyFunction.LanguageCollectStr[124], Image_I, Create_TN_Tag(289, 2, 2, 5, 255, 255, 255, 78, 6, 0, 2, 1, 0, 0, 1));
			AddObj_TreeNode(TopTreeNode, ObjCMS, 6, MyFunction.LanguageCollectStr[125], Image_I, Create_TN_Tag(290, 2, 2, 6, 255, 255, 255, 80, 6, 0, 3, 1, 5, 1, 60));
			// TabIndex 82 is the one value the one-level adder leaves without a context menu, so
			// this last node gets none.
			AddObj_TreeNode(TopTreeNode, ObjCMS, 7, MyFunction.LanguageCollectStr[126], Image_I, Create_TN_Tag(291, 2, 2, 7, 255, 255, 255, 82, 6, 0, 1, 12, 1, 48, 57));
			ObjTree.Nodes.Add(TopTreeNode);
		}


		/// <summary>
		/// Adds the root node first, then the reader branch, then the general-options branch. This
		/// gives the root-level order 0, 1, 2 that the builders rely on when they use
		/// ObjTree.Nodes[1], so the TreeView must be empty when this is called.
		/// </summary>
		public void Create_TreeNode(TreeView ObjTree, ContextMenuStrip ObjCMS)
		{
			TreeNode TopTreeNode;
			// The root's caption and icon depend on whether SourceTableLoad is exactly 2 (caption
			// 101, icon 3) or any other value (caption 100, icon 1).
			if (MyFunction.SourceTableLoad == 2)
			{
				TopTreeNode = new TreeNode(MyFunction.LanguageCollectStr[101]);
				TopTreeNode.ImageIndex = 3;
				TopTreeNode.SelectedImageIndex = 3;
			}
			else
			{
				TopTreeNode = new TreeNode(MyFunction.LanguageCollectStr[100]);
				TopTreeNode.ImageIndex = 1;
				TopTreeNode.SelectedImageIndex = 1;
			}
			// The root tag's TabIndex of 10001 is not recorded in MyAutoRun. Resetting the counter
			// right after it still leaves the list empty before the branches are built.
			TopTreeNode.Tag = Create_TN_Tag(272, 1, 0, 255, 255, 255, 255, 10001, 3, 0, 1, 0, 255, 255, 255);
			ObjTree.Nodes.Add(TopTreeNode);
			MyFunction.MyAutoTotalRun = 0;
			// My_RunRFID == 2 selects Create_TN_RFID_UHF; any other value, including 1, uses
			// Create_TN_RFID.
			if (Properties.Settings.Default.My_RunRFID == 2)
				Create_TN_RFID_UHF(ObjTree, ObjCMS);
			else
				Create_TN_RFID(ObjTree, ObjCMS);
			Create_TN_Normal(ObjTree, ObjCMS);
		}
	}
}
