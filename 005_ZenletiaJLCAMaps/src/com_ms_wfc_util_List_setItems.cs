/*
 * Matches a call's arguments against the add-items pattern and hands the resulting environment,
 * with the globals, to z159487, whose result becomes the closure's result.
 */
namespace Zenletia.JLCA.Maps
{
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;

	public partial class com_ms_wfc_util_List_setItems:ClosureAtom
	{
		/// <summary>
		/// The environment given here goes to the base closure, and apply reads it back as env when
		/// matching.
		/// </summary>
		public com_ms_wfc_util_List_setItems(Environment env): base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Environment tmp_env = null;
			// mmpat matches args against the pattern within env, and tmp_env holds the environment
			// it returns.
			tmp_env = MUtils.mmpat(Zenletia.JLCA.Maps.Mappings.AddItemsPatternSet.FormatPatterns.AddItemsPattern, args, env);
			// z159487's result on the matched environment is returned unchanged as this closure's
			// result.
			return z159487(tmp_env, globals);
		}
	}
}
