/*
 * Implements a closure that tests whether the head of its matched arguments is a compound with
 * functor xxxx.m30 and exactly two arguments, and evaluates a body when it is. apply binds the
 * call's arguments with MUtils.mmpat, and m1790 tries m1792 first, then z11795, which accepts any
 * input. m1792 checks the functor and passes the argument list to z11791, which binds both
 * arguments in a frame. m1790 adjoins that frame before calling z11793, so the body can read the
 * bound values. If the first alternative fails, the result is Compound.nil, and Globals.FALSE is
 * returned when neither alternative matches.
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



    public class com_ms_win32_PANOSE_bArmStyle : ClosureAtom
    {
        public com_ms_win32_PANOSE_bArmStyle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            : base(env)
        {
        }

        public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Flowable exp, Globals globals)
        {
			//  exp :: expression separado.
			env env1 = null;
			env1 = MUtils.mmpat(xxxx.m8,args, env);
			return m1790(env1,globals);
        }
		// Given the environment meaning of a disjunction, it tries to prove each disjunct one after the other.
		public Flowable m1790(env env,Globals globals)
		{
			Sexp head = env.lookupVariable(xxxx.m8).getHead();
			var newFlowA0  /*newFlow (7) */ = (Flowable)null;
			var preframeA1  /*(preframe)(13)*/ = PairFrame.nil;
			// The matcher starts from preframeA1, which is PairFrame.nil, so only the bindings
			// made by z11791 end up in the adjoined frame.
			if((newFlowA0 = m1792(head,preframeA1 /* preframe (17) */,env,globals)) != KStream.theEmptyStream) {
			env = env.adjoin(((Frame)(newFlowA0).getHead()));
			return z11793(env,globals);
			}
			else if((newFlowA0 = z11795(head,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
			env = env.adjoin(((Frame)(newFlowA0).getHead()));
			return Compound.nil;
			}
			return Globals.FALSE;
		}
		public Flowable z11795(Sexp expr,Frame cframe,env env,Globals globals) => cframe;
		public Flowable z11793(env env,Globals globals)
		{
			// Applies xxxx.z113 to the value of xxxx.z11783 consed onto nil, forcing all of its
			// solutions and discarding the stream.
			env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.z11783).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).forceAllSolutions();
			// Returns xxxx.m16 applied to two items: xxxx.m32 applied to the value bound to
			// xxxx.m26 by z11791, followed by the constant xxxxx.m1794.
			return env.lookupVariable(xxxx.m16).apply(env.lookupVariable(xxxx.m32).apply(env.lookupVariable(xxxx.m26).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)xxxxx.m1794).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals);
		}
		public Flowable m1792(Sexp exp,Frame cframe,env env,Globals globals)
		{
			// wfeFunctorCheckExpression yields null when exp is not headed by xxxx.m30, and the
			// empty stream then tells m1790 to try the next alternative.
			if((exp = WfeHelper.wfeFunctorCheckExpression( exp, xxxx.m30)) != null)
			{
			return z11791(((Compound)(exp)).cdr,cframe,env,globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable z11791(Compound exp,Frame cframe,env env,Globals globals)
		{
			// Exactly two arguments are required. For m30(a, b), a is bound to xxxx.m26 and b to
			// xxxx.z127. With one or three arguments, the empty stream is returned and this
			// alternative fails.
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
