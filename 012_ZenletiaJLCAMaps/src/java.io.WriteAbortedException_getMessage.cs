/*
 * Rewrites a call expression by trying three rules in order, each built from matchers that return
 * a binding frame or KStream.theEmptyStream. apply binds the argument list to z126721 with
 * MUtils.mmpat, and applyRules reads it back. The first rule wants functor m26748 around one
 * z126745 pair, and the second wants functor m26752 with no arguments. Anything else reaches the
 * catch-all, which yields Compound.nil. A winning frame is adjoined to the environment before the
 * result is built from its bindings.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using PH = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp01_nmtq;
namespace Zenletia.JLCA.Maps
{
	public class java_io_WriteAbortedException_getMessage : ClosureAtom
	{
		public java_io_WriteAbortedException_getMessage(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(PH.xxxx.z126721, args, this.env);
			return applyRules(env, globals);
		}
		public Flowable applyRules(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(PH.xxxx.z126721).getHead();
			Flowable foo = null;
			Frame cframe = PairFrame.nil;
			// The matchers chain downward: matchWrappedCall checks the functor,
			// matchSingleArgument checks the count, matchArgumentPair checks the inner functor,
			// and bindArgumentPair binds.
			if((foo=matchWrappedCall(expr, cframe, env, globals))!= KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)foo.getHead());
				// Only z126741, the first element of the inner pair, is used: z126771 is applied
				// to it in a one-element list, and that result plus the constant z124085 form the
				// list passed to m26770.
				return env.lookupVariable(PH.xxxx.m26770).apply(env.lookupVariable(PH.xxxx.z126771).apply(env.lookupVariable(PH.xxxx.z126741).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)PH.xxxxx.z124085).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null,globals);
			}
			else if((foo=matchEmptyCall(expr, cframe, env, globals))!= KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)foo.getHead());
				// z126777 is called with no arguments and its result, in a one-element list, goes
				// to m26776. That value, the constant z124085, and z126725 applied to the constant
				// z193 form the three-element list passed to m27624.
				return env.lookupVariable(PH.xxxx.m27624).apply(env.lookupVariable(PH.xxxx.m26776).apply(env.lookupVariable(PH.xxxx.z126777).apply(Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)PH.xxxxx.z124085).cross((InternalFunction)Compound.consFunc,env.lookupVariable(PH.xxxx.z126725).apply(((Sexp)PH.xxxxx.z193).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil))),null,globals);
			}
			else if((foo=matchAnything(expr, PairFrame.nil, env, globals))!= KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)foo.getHead());
				return Compound.nil;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		public Flowable matchAnything(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable matchEmptyCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PH.xxxx.m26752))!= null)
			{
				return matchEmptyArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only on an empty argument list, so a call with functor m26752 and any argument
		/// fails here.
		/// </summary>
		public Flowable matchEmptyArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable matchWrappedCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PH.xxxx.m26748))!= null)
			{
				return matchSingleArgument(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires a list of exactly one element, non-nil with a nil tail; that element is handed
		/// on as a whole expression, not as a list.
		/// </summary>
		public Flowable matchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil&&exp.cdr == Compound.nil)
			{
				return matchArgumentPair(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable matchArgumentPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PH.xxxx.z126745))!= null)
			{
				return bindArgumentPair(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The pair must have exactly two elements, bound in order; for (x y) that is z126741=x and
		/// m26742=y.
		/// </summary>
		public Flowable bindArgumentPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(PH.xxxx.z126741, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(PH.xxxx.m26742, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
