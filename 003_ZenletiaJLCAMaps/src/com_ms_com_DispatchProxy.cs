/*
 * Answers an entry with the value bound to customlib_info, falling back to an empty compound and
 * then FALSE. apply binds the arguments to an_entry in the captured environment, and apply_0 tries
 * case_ZO and then case_ZO60. Both cases pass their frame straight back without looking at the
 * entry, so the first one settles the result unless it gets the empty stream.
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
	public class com_ms_com_DispatchProxy : ClosureAtom
	{
		public com_ms_com_DispatchProxy(Environment env):base(env)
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
			Sexp head55 = env.lookupVariable(keywords.an_entry).getHead();
			Flowable result2 = null;
			Frame cframe37 = PairFrame.nil;
			// A match is any result other than theEmptyStream; the nil frame adjoined here
			// contributes no bindings.
			if( (result2 = case_ZO(head55, (Frame)PairFrame.nil, env, globals)) != KStream.theEmptyStream )
			{
				env = env.adjoin((Frame)result2.getHead());
				return env.lookupVariable(keywords.customlib_info);}
			else if( (result2 = case_ZO60(head55, (Frame)PairFrame.nil, env, globals)) != KStream.theEmptyStream )
			{
				env = env.adjoin((Frame)result2.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Second-tried case; like case_ZO it ignores every argument except the frame it returns.
		/// </summary>
		public Flowable case_ZO60(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable case_ZO(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
