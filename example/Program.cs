// The example host: loads the plug-in, connects to the stand-in server, places a wall from a line, solves and prints.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ArchiCAD;
using ArchiCAD.Base;
using ArchiCAD.Commands;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

internal static class Program
{
	private static int Main(string[] args)
	{
		int port = args.Length > 0 ? int.Parse(args[0]) : 19723;

		// The host's UI thread: it loads the plug-in (its GH_AssemblyPriority), then makes the editor and canvas and runs
		// the message loop that the plug-in's connection events and solutions go through.
		Assembly plugin = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ArchiCAD.dll"));
		Type priorityType = plugin.GetTypes().Single(type => typeof(GH_AssemblyPriority).IsAssignableFrom(type) && !type.IsAbstract);
		var ready = new ManualResetEventSlim();
		var ui = new Thread(() =>
		{
			var priority = (GH_AssemblyPriority)Activator.CreateInstance(priorityType);
			Console.WriteLine(priorityType.FullName + ".PriorityLoad: " + priority.PriorityLoad());
			_ = Instances.DocumentEditor.Handle;
			_ = Instances.ActiveCanvas.Handle;
			ready.Set();
			Application.Run();
		}) { IsBackground = true };
		ui.SetApartmentState(ApartmentState.STA);
		ui.Start();
		ready.Wait();

		AC_ConnectionManager.Instance.Port = port;
		if (!AC_ConnectionManager.Instance.StartConnection().Result)
		{
			Console.WriteLine("No connection on port " + port + ": " + AC_ConnectionManager.Instance.ConnectionStatus.ErrorMessage);
			return 1;
		}
		Console.WriteLine("Connected on port " + port);

		// One wall component with a line as its curve; its settings input is optional and stays empty.
		var document = new GH_Document();
		var component = new ArchiCAD.Components.AC_Wall();
		((Param_Curve)component.Params.Input[1]).SetPersistentData(new GH_Curve(new LineCurve(new Point3d(0, 0, 0), new Point3d(5, 0, 0))));
		Instances.ActiveCanvas.Invoke(new Action(() =>
		{
			Instances.DocumentServer.AddDocument(document);
			Instances.ActiveCanvas.Document = document;
			document.AddObject(component, false);
			document.NewSolution(false);
		}));

		// The created elements are sent 600 ms after the solution; the server's guid then comes back into the output.
		var wall = component.Params.Output[0].VolatileData.AllData(true).OfType<ArchiCAD.Types.AC_Wall>().FirstOrDefault();
		for (int wait = 0; wait < 100 && wall != null && wall.Guid == Guid.Empty; wait++)
			Thread.Sleep(100);
		if (wall == null || wall.Guid == Guid.Empty)
		{
			Console.WriteLine("No wall came back: " + string.Join("; ", component.RuntimeMessages(GH_RuntimeMessageLevel.Error)));
			return 1;
		}
		Console.WriteLine("Created: " + wall + " from " + wall.Value.Curve.PointAtStart + " to " + wall.Value.Curve.PointAtEnd);

		// What the server stored, asked through the plug-in's own GetElements command.
		var stored = (System.Collections.Generic.List<IAC_Elem>)new AC_GetElements(AC_Elem_Type.Wall, Guid.Empty, false).Execute().Result;
		Console.WriteLine("Stored walls: " + string.Join(", ", stored.Select(elem => elem.Guid)));
		return 0;
	}
}
