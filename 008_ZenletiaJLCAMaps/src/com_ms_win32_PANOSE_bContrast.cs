/*
 * Implements a closure with the same structure as the arm-style map, differing only in the
 * constant used in its result. apply matches the arguments into the environment, and m1800 tests
 * the head of the xxxx.m8 binding against two alternatives in order. m1802 requires functor
 * xxxx.m30, and z11801 requires exactly two arguments, binding them in a frame. z11803 runs with
 * that frame adjoined and builds its result from the first argument. Any other head falls through
 * to z11805, which accepts it and yields Compound.nil.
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



    public class com_ms_win32_PANOSE_bContrast : ClosureAtom
    {
        public com_ms_win32_PANOSE_bContrast(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            : base(env)
        {
        }

        public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Globals globals)
        {
			//  exp :: expression separado.
			env env1 = null;
			// mmpat's returned environment, not the closure's own, is the one m1800 reads xxxx.m8
			// from.
			env1 = MUtils.mmpat(xxxx.m8,args, env);
			return m1800(env1,globals);
        }
		// Given the environment meaning of a disjunction, it tries to prove each disjunct one after the other.
		public Flowable m1800(env env,Globals globals)
		{
			Sexp head = env.lookupVariable(xxxx.m8).getHead();
			var newFlowA0  /*newFlow (7) */ = (Flowable)null;
			var preframeA1  /*(preframe)(13)*/ = PairFrame.nil;
			// A non-empty result means the functor and argument count both matched, and its head
			// is the frame holding the two bindings.
			if((newFlowA0 = m1802(head,preframeA1 /* preframe (17) */,env,globals)) != KStream.theEmptyStream) {
			env = env.adjoin(((Frame)(newFlowA0).getHead()));
			return z11803(env,globals);
			}
			else if((newFlowA0 = z11805(head,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
			env = env.adjoin(((Frame)(newFlowA0).getHead()));
			return Compound.nil;
			}
			return Globals.FALSE;
		}
		/// <summary>
		/// Returns the frame it receives without looking at expr, which is how the fallback
		/// alternative matches any input.
		/// </summary>
		public Flowable z11805(Sexp expr,Frame cframe,env env,Globals globals) => cframe;
		public Flowable z11803(env env,Globals globals)
		{
			// Forces every solution of xxxx.z113 applied to the value of xxxx.z11783 consed onto
			// nil; only the effects matter, since the stream is dropped.
			env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.z11783).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).forceAllSolutions();
			// The result is xxxx.m16 applied to xxxx.m32's result on the value bound to xxxx.m26,
			// followed by the constant xxxxx.m1804.
			return env.lookupVariable(xxxx.m16).apply(env.lookupVariable(xxxx.m32).apply(env.lookupVariable(xxxx.m26).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)xxxxx.m1804).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals);
		}
		public Flowable m1802(Sexp exp,Frame cframe,env env,Globals globals)
		{
			// A null from wfeFunctorCheckExpression means the head is not an xxxx.m30 compound, so
			// the empty stream is returned as failure.
			if((exp = WfeHelper.wfeFunctorCheckExpression( exp, xxxx.m30)) != null)
			{
			return z11801(((Compound)(exp)).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable z11801(Compound exp,Frame cframe,env env,Globals globals)
		{
			// For m30(x, y), the length is 2, so x binds to xxxx.m26 and y to xxxx.z127. With any
			// other count, the empty stream is returned instead.
			if((exp.Length() == 2))
			{
			cframe = cframe.addBinding(new Binding(xxxx.m26,((Flowable)(exp).car)));

				exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(xxxx.z127,((Flowable)(exp).car)));

				exp = exp.cdr;
			return cframe;
			}
			return KStream.theEmptyStream;
		}
    }
}
