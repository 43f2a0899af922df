/*
 * Matches entries of the form (strategy D I) and answers them with the result of calling
 * make_raw_kernel with no arguments; other entries get an empty compound. apply binds the
 * arguments to an_entry, and apply_0 tries case_ZO and then case_ZO71. case_ZO checks the functor
 * and case_ZO_0 binds the two operands into the frame that is adjoined before the call.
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
	public class com_ms_com_FILETIMERefMarshaler_cbByValSize : ClosureAtom
	{
		public com_ms_com_FILETIMERefMarshaler_cbByValSize(Environment env):base(env)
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
			Sexp head72 = env.lookupVariable(keywords.an_entry).getHead();
			Flowable result3 = null;
			Frame cframe37 = PairFrame.nil;
			// Order matters: case_ZO71 echoes any frame, so trying it first would hide the
			// strategy match.
			if( (result3 = case_ZO(head72, (Frame)PairFrame.nil, env, globals)) != KStream.theEmptyStream )
			{
				env = env.adjoin((Frame)result3.getHead());
				return 
	(env.lookupVariable(keywords.make_raw_kernel).apply(Compound.nil, (Flowable)null, globals))

	;
			}
			else if( (result3 = case_ZO71(head72, (Frame)PairFrame.nil, env, globals)) != KStream.theEmptyStream )
			{
				env = env.adjoin((Frame)result3.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable case_ZO71(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable case_ZO(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Yields the expression when its functor is strategy and null otherwise; null becomes
			// theEmptyStream.
			Sexp p = WfeHelper.wfeFunctorCheckExpression(exp, keywords.strategy);
			if( p  != null )
				return case_ZO_0(((Compound)p).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable case_ZO_0(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two operands are required. For example, (strategy in foo) leaves cdr (in
			// foo), binding direction to in and an_id to foo, while (strategy in) fails and falls
			// through to case_ZO71.
			if( exp.Length() == 2 )
			{
				cframe = cframe.addBinding(new Binding(keywords.direction, (Flowable)exp.car));
				// Advance past the first operand so that car is the second one.
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(keywords.an_id, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
