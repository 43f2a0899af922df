namespace Zenletia.JLCA.Maps
{
	
	using System;
	
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	
	/// <summary> Map for java.io.PrintStream.println method.</summary>
	public partial class java_io_PrintStream_println:ClosureAtom
	{
		
		/// <summary> Constructor of the class.</summary>
		public java_io_PrintStream_println(Environment env):base(env)
		{
		}

		/// <summary> Apply the closure.<br>
		/// 
		/// </summary>
		/// <param name="args">Arguments for the closure.
		/// </param>
		/// <returns> Flowable value of the apply method.
		/// 
		/// </returns>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv = null;
			// Binds the call's arguments against the stored rewrite pattern, using this closure's
			// environment as the parent scope. The result is the environment that the generated
			// rewrite body reads.
			newEnv = MUtils.mmpat(MapRules.Patterns.xxxx_rule,args,env); 
			// Delegates to _apply, defined in the other part of this partial class, which produces
			// the converted output from the bound environment.
			return _apply(newEnv, globals);
		}
	}
}
