/*
 * Prints every project under the directory args[0] with its references, then renders the
 * dependency graph into the image file args[1].
 */
#:project ../src/DependencyTracker/DependencyTracker.csproj
using System;
using CompanyName.DependencyTracker;

DependencyFinder dependencyFinder = new DependencyFinder(args[0]);
foreach (Project project in dependencyFinder.GetAllProjects())
{
	Console.WriteLine(project.Name + " -> " + project.ReferencedProjects);
}
dependencyFinder.VisualizeProjects(args[1]);
