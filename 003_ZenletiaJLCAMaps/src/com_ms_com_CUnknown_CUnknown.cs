/*
 * Turns an entry of the form (quote X) into a call of select on ref2value applied to the results
 * of evaluate_into and domain, and answers other entries with an empty compound. apply binds the
 * arguments to an_entry, and apply_0 tries case_ZO and then case_ZO64. The frame of the first case
 * that matches is adjoined to the environment before the result is built.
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
	public class com_ms_com_CUnknown_CUnknown : ClosureAtom
	{
		public com_ms_com_CUnknown_CUnknown(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{   
			Environment env = null;
			// mmpat binds the whole argument list to an_entry on top of the environment captured
			// at construction.
			env = MUtils.mmpat(keywords.an_entry, args, this.env);
			return this.apply_0(env, globals);
		}
		public Flowable apply_0(Environment env, Globals globals)
		{
			Sexp head53 = env.lookupVariable(keywords.an_entry).getHead();
			Flowable result1 = null;
			Frame cframe32 = PairFrame.nil;
			// Cases are tried in order, and theEmptyStream means no match. case_ZO64 accepts
			// whatever frame it is given, so the quote case must stay first or it would never be
			// reached.
			if( (result1 = case_ZO(head53, (Frame)PairFrame.nil, env, globals)) != KStream.theEmptyStream )
			{
				env = env.adjoin((Frame)result1.getHead());
				// cross with consFunc conses evaluate_into's result onto domain's to form
				// ref2value's two-element argument list, and that result becomes select's single
				// argument.
				return 
	(env.lookupVariable(keywords.select).apply(env.lookupVariable(keywords.ref2value).apply(env.lookupVariable(keywords.evaluate_into).apply(Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, env.lookupVariable(keywords.domain).apply(Compound.nil, (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil)), (Flowable)null, globals).cross((InternalFunction)Compound.consFunc, Compound.nil), (Flowable)null, globals))
	
	;
			}
			else if( (result1 = case_ZO64(head53, (Frame)PairFrame.nil, env, globals)) != KStream.theEmptyStream )
			{
				env = env.adjoin((Frame)result1.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		public Flowable case_ZO(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp p = WfeHelper.wfeFunctorCheckExpression(exp, keywords.quote);
			if( p  != null )
				return case_ZO_0(((Compound)p).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable case_ZO64(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable case_ZO_0(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Needs exactly one operand: (quote X) leaves cdr (X) and binds an_id to X, while
			// (quote) or (quote X Y) fail here and fall through to case_ZO64.
			if( exp != Compound.nil && exp.cdr == Compound.nil )
			{
				cframe = cframe.addBinding(new Binding(keywords.an_id, (Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
