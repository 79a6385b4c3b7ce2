/*
 * Loads a project file, takes its name from the file name, and builds a new Project for each
 * ProjectReference, so each instance holds its whole reference tree.
 */
using System;
using System.IO;
using System.Xml;

namespace CompanyName.DependencyTracker
{
	public class Project
	{
		private string name;
		private ProjectList referencedProjects = new ProjectList();

		public Project(string path)
		{
			path = path.Replace('\\', Path.DirectorySeparatorChar);
			if (!File.Exists(path))
			{
				throw new FileNotFoundException("Project file not found", path);
			}
			if (Path.GetExtension(path) != ".csproj")
			{
				throw new ArgumentException("Not a project file: " + path);
			}
			name = Path.GetFileNameWithoutExtension(path);
			XmlDocument document = new XmlDocument();
			document.Load(path);
			foreach (XmlElement reference in document.GetElementsByTagName("ProjectReference"))
			{
				// Include is relative to this project's folder. For example, src/App plus
				// ..\Lib\Lib.csproj becomes src/App/../Lib/Lib.csproj once the nested call
				// replaces the backslashes.
				referencedProjects.Add(new Project(Path.Combine(Path.GetDirectoryName(path), reference.GetAttribute("Include"))));
			}
		}

		public string Name
		{
			get
			{
				return name;
			}
		}

		public ProjectList ReferencedProjects
		{
			get
			{
				return referencedProjects;
			}
		}
	}
}
