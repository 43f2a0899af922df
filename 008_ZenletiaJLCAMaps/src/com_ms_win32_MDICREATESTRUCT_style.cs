/*
 * Implements a callable closure atom that takes one argument and checks whether it is a compound
 * headed by the functor xxxx.z112777 with exactly two arguments. If so, it binds those two
 * arguments in a new frame and evaluates a fixed chain of lookups and applications over them.
 * apply binds the input, m16538 dispatches, m16540 and z116539 do the matching, and z116541 builds
 * the result. When the match fails, control passes to z116543 and then to Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps
{

	public class com_ms_win32_MDICREATESTRUCT_style : ClosureAtom
	{
		public com_ms_win32_MDICREATESTRUCT_style(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
            Environment params__ = null;
            // MUtils.mmpat binds the incoming args to the pattern variable xxxx.m12756, and m16538
            // reads that same variable back, so the two names must stay in step.
            params__ = MUtils.mmpat(xxxx.m12756, args, env);
            return  m16538(params__, globals);
		}

		public Flowable m16538(Environment env, Globals globals)
		{
            Sexp  expression = env.lookupVariable(xxxx.m12756).getHead();			
            Flowable flow = null;
            Frame cframe = PairFrame.nil;
            // For example, a head of the form (F a b) that passes the functor check binds a to
            // xxxx.z112773 and b to xxxx.m12774. The frame is adjoined before z116541 runs because
            // z116541 reads those bindings through env.
            if((flow = m16540(expression, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) flow.getHead());
				return z116541(env, globals);				
			}
			else if ((flow = z116543(expression, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) flow.getHead());
				return Compound.nil;				
			}
			return Globals.FALSE;
		}

		public Flowable z116543(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable z116541(Environment env, Globals globals)
		{
			// The first application is forced to completion with forceAllSolutions, and its result
			// is discarded. The return value comes from applying xxxx.z112779 to the bound first
			// argument, consing that result with the constant xxxxx.m16542 into a list, and
			// applying xxxx.z112763 to that list.
			env.lookupVariable(xxxx.z112761).apply(env.lookupVariable(xxxx.z116485).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(xxxx.z112763).apply(env.lookupVariable(xxxx.z112779).apply(env.lookupVariable(xxxx.z112773).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, xxxxx.m16542.cross(Compound.consFunc,Compound.nil)), null, globals);
		}

		public Flowable m16540(Sexp exp, Frame cframe, Environment env, Globals globals)
		{			
			// wfeFunctorCheckExpression gives null when the expression is not headed by
			// xxxx.z112777; otherwise the cdr of its result is the argument list.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z112777)) != null )
			{
				return z116539(((Compound)exp).cdr, cframe, env, globals);			
			}
			return KStream.theEmptyStream;
		}

		//Desestructura los args
		public Flowable z116539(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Any other argument count, such as zero or three, returns the empty stream, which
			// sends m16538 to the fallback branch.
			if (exp.Length() == 2)
			{
				cframe=cframe.addBinding(new Binding(xxxx.z112773,exp.car));
				exp = exp.cdr;
				cframe=cframe.addBinding(new Binding(xxxx.m12774,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
