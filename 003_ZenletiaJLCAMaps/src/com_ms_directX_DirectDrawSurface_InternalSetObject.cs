/*
 * Rewrites one argument term by pattern: apply binds the incoming arguments to m33076, and
 * Evaluate tries three forms in order on the head of that binding. The first form needs functor
 * z133097 whose first argument is an m33092 term of exactly two items and whose remainder is
 * exactly one item. The second form needs functor m33104 with exactly one argument. A successful
 * match yields a frame that is adjoined to the environment before the result term is built from
 * its bindings. call is the continuation that finishes the first form's match.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_directX_DirectDrawSurface_InternalSetObject : ClosureAtom
	{
		public com_ms_directX_DirectDrawSurface_InternalSetObject(Environment env) : base(env)
		{
		}
		
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Environment frame = null;
			// The frame from binding args to m33076 becomes the environment Evaluate reads from,
			// so Evaluate depends on apply having run this step.
			frame = MUtils.mmpat(xxxx.m33076, args, env);
			return Evaluate(frame, globals);
		}
		public Flowable Evaluate(Environment env, Globals globals)
		{
			Sexp a = env.lookupVariable(xxxx.m33076).getHead();
			Flowable b = null;
			// Every match attempt starts from the empty frame, so bindings from a failed form do
			// not carry into the next one.
			Frame c = (Frame) PairFrame.nil;
			if ((b=MatchFirstForm(a, c, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) b.getHead());
				// Builds m33098 applied to two items: z133099 of (m33100 of m33088, z126015) and
				// z133101 of (m33100 of z133227).
				return env.lookupVariable(xxxx.m33098).apply(env.lookupVariable(xxxx.z133099).apply(env.lookupVariable(xxxx.m33100).apply(env.lookupVariable(xxxx.m33088).cross(Compound.consFunc, (Flowable) Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) xxxxx.z126015).cross(Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.z133101).apply(env.lookupVariable(xxxx.m33100).apply(env.lookupVariable(xxxx.z133227).cross(Compound.consFunc, (Flowable) Compound.nil), null, globals).cross(Compound.consFunc, (Flowable) Compound.nil), null, globals).cross(Compound.consFunc, (Flowable) Compound.nil)), null, globals);
			}
			else if ((b=MatchSecondForm(a, c, env, globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) b.getHead());
				// Builds z133105 applied to a five-item list: TRUE, m33106 of the results of
				// z133107 and m33108, z126015, z133109 wrapping m33110 of three items (z133111's
				// result, m33112 of theexecuting on z133113 with z133227, m33080 of m4976), and
				// finally m33080 of m7352.
				return env.lookupVariable(xxxx.z133105).apply(((Sexp) Globals.TRUE).cross(Compound.consFunc, env.lookupVariable(xxxx.m33106).apply(env.lookupVariable(xxxx.z133107).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m33108).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) xxxxx.z126015).cross(Compound.consFunc, env.lookupVariable(xxxx.z133109).apply(env.lookupVariable(xxxx.m33110).apply(env.lookupVariable(xxxx.z133111).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m33112).apply(MUtils.theexecuting(new Compound((Sexp) xxxx.z133113, (Compound) Compound.nil), env.lookupVariable(xxxx.z133227)).cross(Compound.consFunc, (Flowable) Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m33080).apply(((Sexp) xxxxx.m4976).cross(Compound.consFunc, (Flowable) Compound.nil), null, globals).cross(Compound.consFunc, (Flowable) Compound.nil))), null, globals).cross(Compound.consFunc, (Flowable) Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(xxxx.m33080).apply(((Sexp) xxxxx.m7352).cross(Compound.consFunc, (Flowable) Compound.nil), null, globals).cross(Compound.consFunc, (Flowable) Compound.nil))))), null, globals);
			}
			else if ((b = MatchAnyForm(a, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
			{
				// MatchAnyForm returns the frame it is given, so this branch yields nil whenever
				// that frame differs from the empty stream.
				env = env.adjoin((Frame) b.getHead());
				return Compound.nil;
			}
			// FALSE is reached only when none of the three forms produced a frame.
			return Globals.FALSE;
		}
		public Flowable MatchAnyForm(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			// Accepts any expression without adding bindings.
			return cframe;
		}
		public Flowable MatchSecondForm(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Compound b = null;
			// A null from the functor check means exp is not headed by m33104, and the empty
			// stream reports that failure.
			if ((b=WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m33104))!=null)
			{
				return BindSecondFormArgument(b.cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindSecondFormArgument(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Exactly one argument is allowed: for (m33104 x) the frame gains z133227 = x, while
			// zero or two or more arguments fail.
			if (exp!=Compound.nil && exp.cdr==Compound.nil)
			{
				cframe = cframe.addBinding((Binding) new Binding(xxxx.z133227, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchFirstForm(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Compound a = null;
			if ((a=WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z133097))!=null)
			{
				return MatchFirstFormArguments(a.cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchFirstFormArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable b = null;
			com_ms_directX_DirectDrawSurface_InternalSetObject c = this;
			if (exp!=Compound.nil)
			{
				b=MatchPairForm(exp.car, cframe, env, globals);
				// flatmap continues every frame from the pair match with label 0 and the state
				// {remaining arguments, env, globals}, which call unpacks in that order.
				return b.flatmap((InternalFunction) new GenericInternalFunction(c, 0, new object[]{exp.cdr,env,globals}));
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindRemainingArgument(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (exp!=Compound.nil && exp.cdr==Compound.nil)
			{
				cframe = cframe.addBinding((Binding) new Binding(xxxx.z133227, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchPairForm(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Compound a = null;
			if ((a=WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m33092))!=null)
			{
				return BindPairArguments(a.cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindPairArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// For an m33092 term with arguments (x y), m33088 binds to x and z133089 to y; any
			// other count fails.
			if (exp.Length()==2)
			{
				cframe = cframe.addBinding((Binding) new Binding(xxxx.m33088, exp.car));
				exp=exp.cdr;
				cframe = cframe.addBinding((Binding) new Binding(xxxx.z133089, exp.car));
				exp=exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public override Flowable call (int label, object[] state, Sexp arg)
		{
			Flowable a = null;
			int b = label;
			// Only label 0 is handled; any other label returns null.
			if (b!=0)
			{
			}
			else
				a=BindRemainingArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			return a;
		}
		
	}
}
