/*
 * Applies a closure that binds its arguments under z118155 and dispatches on the expression held
 * there. The first clause matches only an expression whose functor checks as m18176 and that has
 * exactly two arguments. It binds those arguments to m18172 and z118173, makes four calls through
 * m18160 for their effect, and returns m18162 applied to m18178 of the first argument and the
 * literal m20706. Otherwise the second clause, which accepts whatever frame it is given, yields
 * Compound.nil, and Globals.FALSE comes back when it also fails.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx;
using Literals = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps {
	public class com_ms_win32_NMTREEVIEW_T_action : ClosureAtom {
		public com_ms_win32_NMTREEVIEW_T_action(Environment env) : base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment frame = null;

            frame = MUtils.mmpat(Symbols.z118155, args, env);
            return _com_ms_win32_NMTREEVIEW_T_action_1 (frame, globals);
		}
        public Flowable _com_ms_win32_NMTREEVIEW_T_action_1 (Environment env, Globals globals) {
			Sexp expr = env.lookupVariable(Symbols.z118155).getHead();
			Flowable first = null;
			Frame frame = PairFrame.nil;

            if ((first = matchFirstClause(expr, frame, env, globals)) != KStream.theEmptyStream) {
// The frame is adjoined before _2 is called, which is what makes m18172 visible to the lookup on
// _2's final line.
env = env.adjoin((Frame) /* UNCHECKED */ first.getHead ());
return _com_ms_win32_NMTREEVIEW_T_action_2(env, globals);
}

            else if ((first = matchSecondClause(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
env = env.adjoin((Frame) /* UNCHECKED */ first.getHead ());
return Compound.nil;
}

            else return Globals.FALSE;
		}
        public Flowable matchSecondClause(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        public Flowable _com_ms_win32_NMTREEVIEW_T_action_2(Environment env, Globals globals) {
            env.lookupVariable(Symbols.m18160).apply(env.lookupVariable(Symbols.z120763).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
env.lookupVariable(Symbols.m18160).apply(env.lookupVariable(Symbols.m19306).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
env.lookupVariable(Symbols.m18160).apply(env.lookupVariable(Symbols.m20764).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
env.lookupVariable(Symbols.m18160).apply(env.lookupVariable(Symbols.m19832).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
// m18172 here is the first argument of the matched expression, bound by bindFirstClauseArguments.
return env.lookupVariable(Symbols.m18162).apply(env.lookupVariable(Symbols.m18178).apply(env.lookupVariable(Symbols.m18172).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Literals.m20706.cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), null, globals);
        }
        public Flowable matchFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // wfeFunctorCheckExpression returns null when exp does not carry the m18176 functor.
            // Otherwise its cdr, the argument list, goes on to be bound.
            if ((exp = WfeHelper.wfeFunctorCheckExpression (exp, Symbols.m18176)) != null) return bindFirstClauseArguments (((Compound)exp).cdr, cframe, env, globals);

            else return KStream.theEmptyStream;
        }
        public Flowable bindFirstClauseArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The arity must be exactly two. For arguments (a b), the frame gains m18172→a and
            // then z118173→b. For (a) or (a b c), the empty stream is returned and _1 falls
            // through to the second clause.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(Symbols.m18172, (Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(Symbols.z118173, (Flowable)exp.car));
exp = exp.cdr;
return cframe;
}

            else return KStream.theEmptyStream;
        }
	}
}
