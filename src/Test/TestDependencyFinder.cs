/*
 * NUnit tests that point a DependencyFinder at sample folders by paths relative to the run's
 * working directory, then check the projects found, their names joined by ToString, and nested
 * reference counts. Two tests check that VisualizeProjects writes a picture file. Each test builds
 * its own finder, so no state is shared.
 */
using System;
using System.IO;
using NUnit.Framework;
using CompanyName.DependencyTracker;

namespace TestDependencyFinder
{
	[TestFixture]
	public class TestDependencyFinder
	{
		[Test]
		[ExpectedException(typeof(DirectoryNotFoundException))] 
		public void TestNotFound()
		{
			// The expected exception may come from the constructor or from GetAllProjects; the
			// test only needs it thrown.
			DependencyFinder dependencyFinder =
				new DependencyFinder(@"Z:\xyz");

			dependencyFinder.GetAllProjects();
		}
		
		
		[Test]
		public void TestOneFound()
		{
			DependencyFinder dependencyFinder =
				new DependencyFinder(@"..\..\..\SampleProjects\Applications");

			ProjectList projects = dependencyFinder.GetAllProjects();

			Assert.AreEqual(1, projects.Count);
			// With one project, ToString gives just its name; with more, names are joined by ", ".
			Assert.AreEqual("Application1", projects.ToString());
		}
		
		
		[Test]
		public void TestTwoFound()
		{
			DependencyFinder dependencyFinder =
				new DependencyFinder(@"..\..\..\SampleProjects\LibraryCode");

			ProjectList projects = dependencyFinder.GetAllProjects();

			Assert.AreEqual(2, projects.Count);
			// The expected string also fixes the order in which the two projects come back.
			Assert.AreEqual("CommonLibrary1, BusinessObject1", projects.ToString());
		}
			
		
		[Test]
		public void TestOneDependency()
		{
			DependencyFinder dependencyFinder =
				new DependencyFinder(@"..\..\..\SampleProjects\LibraryCode\BusinessObject1");

			ProjectList projects = dependencyFinder.GetAllProjects();

			Assert.AreEqual(1, projects.Count);
			Assert.AreEqual("BusinessObject1", projects.ToString());
			Assert.AreEqual(1, projects[0].ReferencedProjects.Count);
			// The one referenced project must itself reference nothing.
			Assert.AreEqual(0, projects[0].ReferencedProjects[0].ReferencedProjects.Count);
		}
		
		
		[Test]
		public void TestNestedDependency()
		{
			DependencyFinder dependencyFinder =
new DependencyFinder(@"..\..\..\SampleProjects\Applications\Application1");

			ProjectList projects = dependencyFinder.GetAllProjects();

			Assert.AreEqual(1, projects.Count);
			Assert.AreEqual("Application1", projects.ToString());
			Assert.AreEqual(2, projects[0].ReferencedProjects.Count);
			// Only the first of the two references is checked a level deeper.
			Assert.AreEqual(1, projects[0].ReferencedProjects[0].ReferencedProjects.Count);
		}
		
		
		
		[Test]
		public void TestVisualizeAll()
		{
			DependencyFinder dependencyFinder =
				new DependencyFinder(@"..\..\..\SampleProjects");
				
			string pictureFile = @"..\..\..\SampleProjects\AllCode.jpg";
				
			dependencyFinder.VisualizeProjects(pictureFile);
				
			Assert.IsTrue(File.Exists(pictureFile));
			
			// The picture is deleted so a later run starts without it; a failed assertion skips
			// this.
			File.Delete(pictureFile);
		}
		
				
		[Test]
		public void TestVisualizeLibraryCode()
		{
			DependencyFinder dependencyFinder =
				new DependencyFinder(@"..\..\..\SampleProjects\LibraryCode");
				
			string pictureFile = @"..\..\..\SampleProjects\AllLibraryCode.jpg";

			dependencyFinder.VisualizeProjects(pictureFile);
				
			Assert.IsTrue(File.Exists(pictureFile));
			
			File.Delete(pictureFile);
		}
	}
}
