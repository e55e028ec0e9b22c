using System;
using System.Windows.Forms;

namespace RFID_Utility
{
	static class Program
	{
		/// <summary>
		/// Loads the parameter file named by the first argument, if any, then opens the window with
		/// the reader-settings tree.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			if (args.Length > 0)
				MyFunction.LoadSourceTable(args[0]);
			var MainForm = new Form();
			MainForm.Text = "RFID Utility";
			var ObjTree = new TreeView();
			ObjTree.Dock = DockStyle.Fill;
			MainForm.Controls.Add(ObjTree);
			var ObjCMS = new ContextMenuStrip();
			new My_TreeNode().Create_TreeNode(ObjTree, ObjCMS);
			ObjTree.ExpandAll();
			Application.Run(MainForm);
		}
	}
}
