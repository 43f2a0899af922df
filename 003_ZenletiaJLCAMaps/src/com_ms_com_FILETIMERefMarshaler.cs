/*
 * Answers an entry with the result of calling make_raw_kernel with no arguments, with an empty
 * compound and then FALSE as later outcomes. apply binds the arguments to an_entry, and apply_0
 * tries case_ZO2 and then case_ZO69, adjoining the matching frame first. Both cases return their
 * frame unchanged, so the entry's shape never affects which branch runs.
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
	public class com_ms_com_FILETIMERefMarshaler : ClosureAtom
	{
		public com_ms_com_FILETIMERefMarshaler(Environment env):base(env)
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
			Flowable result6 = null;
			Frame cframe37 = PairFrame.nil;
			if( (result6 = case_ZO2(head55, (Frame)PairFrame.nil, env, globals)) != KStream.theEmptyStream )
			{
				env = env.adjoin((Frame)result6.getHead());
				// make_raw_kernel is looked up in the extended environment and applied to
				// Compound.nil with a null expression.
				return 
	(env.lookupVariable(keywords.make_raw_kernel).apply(Compound.nil, (Flowable)null, globals))

	;
			}
			else if( (result6 = case_ZO69(head55, (Frame)PairFrame.nil, env, globals)) != KStream.theEmptyStream )
			{
				env = env.adjoin((Frame)result6.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Second case, consulted only when case_ZO2 yields the empty stream; it performs no test
		/// on the entry.
		/// </summary>
		public Flowable case_ZO69(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable case_ZO2(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
	}
}
