namespace NSEC.Toolsets
{
	using NSEC.Toolsets.Core;
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// 数据迁移工具：NSEC.Toolsets.exe 旧数据目录 新数据目录 [nobackup]
	/// </summary>
	internal static class Program
	{
		[STAThread]
		private static void Main(string[] args)
		{
			if (args.Length < 2)
			{
				Console.WriteLine("NSEC.Toolsets.exe <oldpath> <newpath> [nobackup]");
				return;
			}
			Application.EnableVisualStyles();
			var form = new Form { Text = "数据迁移", ClientSize = new System.Drawing.Size(685, 399) };
			var view = new PathMoveView { Dock = DockStyle.Fill };
			view.InitView(new PathData { oldpath = args[0], newpath = args[1], backup = !(args.Length > 2 && args[2] == "nobackup") });
			view.SuccessChange += (s, state) => Console.WriteLine(state);
			form.Controls.Add(view);
			Application.Run(form);
		}
	}
}
