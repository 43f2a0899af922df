/*
 * Rewrites a single call expression by trying rules in order. apply binds the argument list to
 * z126721 with MUtils.mmpat, and applyRules reads the expression back and tries each matcher. A
 * matcher returns a frame of bindings on success or KStream.theEmptyStream on failure, and the
 * first success is adjoined to the environment. A call with functor m26748 and exactly three
 * arguments is rebuilt from its second and third arguments, and the catch-all rule yields
 * Compound.nil.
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
	public class java_io_WriteAbortedException_WriteAbortedException : ClosureAtom
	{
		public java_io_WriteAbortedException_WriteAbortedException(Environment env) : base(env)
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
			if((foo=matchConstructorCall(expr, cframe, env, globals))!= KStream.theEmptyStream)
			{
				// Adjoining the match frame makes z127109 and z127115 visible to the lookups
				// below.
				env = env.adjoin((Frame)foo.getHead());
				// Built inside out: z126771 is applied to each of z127109 and z127115 in a
				// one-element list, those two results form the list for m26772, and the result of
				// z127147 called with no arguments is consed in front. That list goes to z126769,
				// whose result, in a one-element list, goes to m27142.
				return env.lookupVariable(PH.xxxx.m27142).apply(env.lookupVariable(PH.xxxx.z126769).apply(env.lookupVariable(PH.xxxx.z127147).apply(Compound.nil,null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(PH.xxxx.m26772).apply(env.lookupVariable(PH.xxxx.z126771).apply(env.lookupVariable(PH.xxxx.z127109).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(PH.xxxx.z126771).apply(env.lookupVariable(PH.xxxx.z127115).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),null,globals);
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
		/// <summary>
		/// Looks at nothing and returns the frame it was given, so it adds no bindings.
		/// </summary>
		public Flowable matchAnything(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable matchConstructorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)PH.xxxx.m26748))!= null)
			{
				return bindArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds exactly three arguments in order; (a b c) gives m26742=a, z127109=b, z127115=c,
		/// and two or four arguments fail.
		/// </summary>
		public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(PH.xxxx.m26742, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(PH.xxxx.z127109, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(PH.xxxx.z127115, exp.car));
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
