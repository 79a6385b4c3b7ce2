/*
 * Finds every .csproj under a directory and lists them so that each comes after the scanned
 * projects it references. GetAllProjects loads the files in sorted order, then orders them with
 * the recursive AddInBuildOrder. VisualizeProjects takes that list and pipes it as a digraph into
 * the dot program.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace CompanyName.DependencyTracker
{
	public class DependencyFinder
	{
		private string path;

		public DependencyFinder(string path)
		{
			this.path = path.Replace('\\', Path.DirectorySeparatorChar);
		}

		public ProjectList GetAllProjects()
		{
			string[] files = Directory.GetFiles(path, "*.csproj", SearchOption.AllDirectories);
			// Ordinal sorting makes the result independent of the order in which the file system
			// lists the files.
			Array.Sort(files, StringComparer.Ordinal);
			ProjectList found = new ProjectList();
			foreach (string file in files)
			{
				found.Add(new Project(file));
			}
			ProjectList projects = new ProjectList();
			foreach (Project project in found)
			{
				AddInBuildOrder(project, found, projects);
			}
			return projects;
		}

		public void VisualizeProjects(string pictureFile)
		{
			ProcessStartInfo startInfo = new ProcessStartInfo("dot", "-Tjpg -o \"" + pictureFile + "\"");
			startInfo.RedirectStandardInput = true;
			Process dot = Process.Start(startInfo);
			dot.StandardInput.WriteLine("digraph {");
			foreach (Project project in GetAllProjects())
			{
				dot.StandardInput.WriteLine("\"" + project.Name + "\";");
				foreach (Project reference in project.ReferencedProjects)
				{
					dot.StandardInput.WriteLine("\"" + project.Name + "\" -> \"" + reference.Name + "\";");
				}
			}
			dot.StandardInput.WriteLine("}");
			// Closing standard input ends the graph for dot, and waiting lets dot finish writing
			// the image before this returns.
			dot.StandardInput.Close();
			dot.WaitForExit();
		}

		private static void AddInBuildOrder(Project project, ProjectList found, ProjectList projects)
		{
			// Contains compares instances, which works because only objects taken from found ever
			// reach this list.
			if (projects.Contains(project))
			{
				return;
			}
			foreach (Project reference in project.ReferencedProjects)
			{
				// References are matched by name, because each Project builds its own copies of
				// the projects it references. References outside the scanned tree are skipped.
				Project referenced = found.Find(delegate(Project candidate) { return candidate.Name == reference.Name; });
				if (referenced != null)
				{
					AddInBuildOrder(referenced, found, projects);
				}
			}
			projects.Add(project);
		}
	}
}
