/*
 * Sets up an evaluator environment: it installs primitives, then fully forces each stage's
 * solution stream in turn (a nil section, pattern rules, type declarations, support rules), so
 * each stage finishes before the next begins.
 */
namespace Zenletia.JLCA.Bootstrap
{
	public class BootstrapFile: Zenletia.Kablok.Runtime.utils.FileBase
	{
		public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			PrimitiveSetup.initializeprimitives(env);
			InitializeSection( env,globals).forceAllSolutions();
			PatternMatchForm.Install( Definitions.Rules,env,globals).forceAllSolutions();
			TypeDeclarator.DeclareFunctor( Definitions.TypeDeclarations,env,globals).forceAllSolutions();
			PatternMatchForm2.Install( Definitions.Support,env,globals).forceAllSolutions();
			// The result is always 1, and the forced streams' results are discarded.
			return 1;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InitializeSection(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Forces the nil compound forty times, then returns it, so the caller forces it once
			// more.
			for (int i = 0; i < 40; i++)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
			}
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
	}
}
