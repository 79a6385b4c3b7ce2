/*
 * A list of projects whose ToString joins their names with commas, such as "Lib1, Lib2".
 */
using System.Collections.Generic;

namespace CompanyName.DependencyTracker
{
	public class ProjectList : List<Project>
	{
		public override string ToString()
		{
			return string.Join(", ", ConvertAll<string>(delegate(Project project) { return project.Name; }));
		}
	}
}
