/*
 * Tests that the Project constructor throws on a missing file and on a non-project file, and reads
 * the name from a real project file.
 */
using System;
using System.IO;
using NUnit.Framework;
using CompanyName.DependencyTracker;

namespace TestDependencyFinder
{
	[TestFixture]
	public class TestProject
	{
		[Test]
		[ExpectedException(typeof(FileNotFoundException))] 
		public void TestNotFound()
		{
			new Project(@"C:\sdf.csproj");
		}
		
		
		[Test]
		[ExpectedException(typeof(ArgumentException))] 
		public void TestNotAProject()
		{
			new Project(@"..\..\TestProject.cs");
		}
		
		
		
		[Test]
		public void TestOneFound()
		{
			Project project = new Project(@"..\..\Test.csproj");
			
			Assert.AreEqual("Test", project.Name);
		}
	}
}
