// Stand-in for NUnit 2's [ExpectedException(typeof(X))], which NUnit 3 no longer has.
// The test passes only when it throws exactly X, and fails when it throws nothing.
using System;
using NUnit.Framework.Interfaces;
using NUnit.Framework.Internal;
using NUnit.Framework.Internal.Commands;

namespace NUnit.Framework
{
	public class ExpectedExceptionAttribute : NUnitAttribute, IWrapTestMethod
	{
		private Type exceptionType;

		public ExpectedExceptionAttribute(Type exceptionType)
		{
			this.exceptionType = exceptionType;
		}

		public TestCommand Wrap(TestCommand command)
		{
			return new ExpectedExceptionCommand(command, exceptionType);
		}

		private class ExpectedExceptionCommand : DelegatingTestCommand
		{
			private Type exceptionType;

			public ExpectedExceptionCommand(TestCommand innerCommand, Type exceptionType) : base(innerCommand)
			{
				this.exceptionType = exceptionType;
			}

			public override TestResult Execute(TestExecutionContext context)
			{
				try
				{
					innerCommand.Execute(context);
				}
				catch (NUnitException exception) when (exception.InnerException.GetType() == exceptionType)
				{
					context.CurrentResult.SetResult(ResultState.Success);
					return context.CurrentResult;
				}
				context.CurrentResult.SetResult(ResultState.Failure, "Expected " + exceptionType.Name);
				return context.CurrentResult;
			}
		}
	}
}
