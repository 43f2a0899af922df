/*
 * Implements a closure that matches its arguments into the environment and tries two alternatives
 * in order on the first element bound to xxxx.m8. It evaluates the body of the first alternative
 * whose matcher yields something other than the empty stream. apply binds the arguments, m1780
 * picks the alternative using z11781 and then z11785, and m1782 is the body of the first
 * alternative. The second alternative has no body and yields Compound.nil, and Globals.FALSE is
 * returned when neither matches.
 */
namespace Zenletia.JLCA.Maps
{
    using env = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
    using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
    using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
    using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
    using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
    using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
    using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
    using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
    using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx;



    public class com_ms_win32_PANOSE : ClosureAtom
    {
        public com_ms_win32_PANOSE(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            : base(env)
        {
        }

        public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Globals globals)
        {
			//  exp :: expression separado.
			env env1 = null;
			// The environment returned by mmpat is the one passed on, so the later lookup of
			// xxxx.m8 in m1780 sees what mmpat bound from args.
			env1 = MUtils.mmpat(xxxx.m8,args, env);
			return m1780(env1,globals);
        }
		// Given the environment meaning of a disjunction, it tries to prove each disjunct one after the other.
		public Flowable m1780(env env,Globals globals)
		{
			// Only the head of the value bound to xxxx.m8 is handed to the alternatives' matchers.
			Sexp head = env.lookupVariable(xxxx.m8).getHead();
			var newFlowA0  /*newFlow (7) */ = (Flowable)null;
			var preframeA1  /*(preframe)(13)*/ = PairFrame.nil;
			// z11781 returns the frame it is given unchanged, so this test compares PairFrame.nil
			// itself with the empty stream.
			if((newFlowA0 = z11781(head,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
			// The matched frame is adjoined before the body runs so that the body's lookups can
			// see its bindings.
			env = env.adjoin(((Frame)(newFlowA0).getHead()));
			return m1782(env,globals);
			}
			else if((newFlowA0 = z11785(head,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
			env = env.adjoin(((Frame)(newFlowA0).getHead()));
			return Compound.nil;
			}
			return Globals.FALSE;
		}
		/// <summary>
		/// Like z11781, this returns its input frame as is and never inspects expr.
		/// </summary>
		public Flowable z11785(Sexp expr,Frame cframe,env env,Globals globals) => cframe;
		public Flowable m1782(env env,Globals globals)
		{
			// Applies xxxx.z113 to the value of xxxx.z11783 consed onto nil, and forces every
			// solution for its effects; the resulting stream is discarded.
			env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.z11783).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).forceAllSolutions();
			// The result is xxxx.m16 applied to two items: first, xxxx.z117 applied to the result
			// of calling xxxx.m18 with no arguments, and second, the constant xxxxx.m1794's
			// sibling xxxxx.m1784.
			return env.lookupVariable(xxxx.m16).apply(env.lookupVariable(xxxx.z117).apply(env.lookupVariable(xxxx.m18).apply((Compound)Compound.nil,(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)xxxxx.m1784).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals);
		}
		public Flowable z11781(Sexp expr,Frame cframe,env env,Globals globals) => cframe;
    }
}
