/*
 * Answers an entry with the value bound to customlib_info, with an empty compound and then FALSE
 * as later outcomes. apply binds the arguments to an_entry, and apply_0 tries case_ZO2 and then
 * case_ZO53. Both cases return the frame they receive unchanged, so the first decides whenever
 * that frame is not the empty stream.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps
{
	public class com_ms_com_CustomLib : ClosureAtom
	{
		public com_ms_com_CustomLib(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{   
			Environment env = null;
			env = MUtils.mmpat(keywords.an_entry, args, this.env);
			return this.apply_0(env, globals);
		}
		public Flowable apply_0(Environment env, Globals globals)
		{
			Sexp head57 = env.lookupVariable(keywords.an_entry).getHead();
			Flowable result3 = null;
			Frame cframe35 = PairFrame.nil;
			// case_ZO2 runs no test on the entry, so the nil frame it echoes counts as the match
			// and adds no bindings.
			if( (result3 = case_ZO2(head57, (Frame)PairFrame.nil, env, globals)) != KStream.theEmptyStream )
			{
				env = env.adjoin((Frame)result3.getHead());
				return env.lookupVariable(keywords.customlib_info);}
			else if( (result3 = case_ZO53(head57, (Frame)PairFrame.nil, env, globals)) != KStream.theEmptyStream )
			{
				env = env.adjoin((Frame)result3.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Tried second; it ignores the entry, environment and globals just as case_ZO2 does.
		/// </summary>
		public Flowable case_ZO53(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable case_ZO2(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
