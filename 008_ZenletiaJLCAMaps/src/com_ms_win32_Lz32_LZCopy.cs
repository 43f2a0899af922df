/*
 * A closure that matches its call arguments against a pattern, then checks that the matched
 * expression is a z112789 term. That term must have exactly three arguments: a two-argument
 * z112777 term followed by two more values. The four inner values are bound into a frame, which is
 * adjoined to the environment, and the result is built by calling functions looked up there. The
 * nested match is lazy: the inner term yields frames, and flatmap sends each frame back through
 * call with label 0 to bind the last two arguments.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps {
	public class com_ms_win32_Lz32_LZCopy: ClosureAtom
	{
		public com_ms_win32_Lz32_LZCopy(Environment env):base(env){}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment env = null;
			// The arguments are matched against the m12756 pattern in the closure's captured
			// environment; the body runs in the environment this returns.
			env =  ((Environment)(global::Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756,(Sexp)args,(Environment)this.env)));
			return z114443(env,globals);
		}
		public Flowable z114443(Environment env, Globals globals) {
			// The m12756 variable holds a list, and only its head is matched below.
			Sexp expr =  ((Sexp)(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756)).getHead());
			Flowable varFrame =  ((Flowable)(null));
			// Matching starts from the empty PairFrame, so every binding comes from this match.
			Frame cframe =  ((Frame)(PairFrame.nil));
			// Only the first frame of the match stream is used (getHead); any later solutions are
			// dropped.
			if(!(object.ReferenceEquals(varFrame = m14448(expr, cframe, env, globals), KStream.theEmptyStream))) {
				env = env.adjoin( ((Frame)(varFrame.getHead())));
				return z114449(env,globals);
			} else if(!(object.ReferenceEquals(varFrame = z114451(expr, ((Frame)(PairFrame.nil)),env, globals), KStream.theEmptyStream))) {
				// The fallback frame is the empty frame passed in, so adjoining it adds no
				// bindings.
				env = env.adjoin( ((Frame)(varFrame.getHead())));
				return Compound.nil;
			} else return Globals.FALSE;
		}
		/// <summary>
		/// Fallback matcher: it accepts any expression and returns the frame it was given.
		/// </summary>
		public Flowable z114451(Sexp expr, Frame cframe, Environment env, Globals globals) {return cframe;}
		/// <summary>
		/// The first three calls run only for their effects; forceAllSolutions drives each stream
		/// to the end before the next one starts, so they run in order. The result is m12792
		/// applied to (z112763(m12764(z112765()), m14450), z112793(z112779(z112833),
		/// z112779(m12834))), with each argument list built by cross with the cons function onto
		/// nil.
		/// </summary>
		public Flowable z114449(Environment env, Globals globals) {env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m14386).cross((InternalFunction)(Compound.consFunc),((Flowable)(Compound.nil))),((Flowable)(null)),globals).forceAllSolutions(); env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114387).cross((InternalFunction)(Compound.consFunc),((Flowable)(Compound.nil))),((Flowable)(null)),globals).forceAllSolutions(); env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114401).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773).cross((InternalFunction)(Compound.consFunc),((Flowable)(Compound.nil))),((Flowable)(null)),globals).forceAllSolutions(); return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply(((Compound)(Compound.nil)),((Flowable)(null)),globals).cross((InternalFunction)(Compound.consFunc),((Flowable)(Compound.nil))),((Flowable)(null)),globals).cross((InternalFunction)(Compound.consFunc),((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m14450)).cross((InternalFunction)(Compound.consFunc),((Flowable)(Compound.nil)))),((Flowable)(null)),globals).cross((InternalFunction)(Compound.consFunc),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112833).cross((InternalFunction)(Compound.consFunc),((Flowable)(Compound.nil))),((Flowable)(null)),globals).cross((InternalFunction)(Compound.consFunc),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112779).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12834).cross((InternalFunction)(Compound.consFunc),((Flowable)(Compound.nil))),((Flowable)(null)),globals).cross((InternalFunction)(Compound.consFunc),((Flowable)(Compound.nil)))),((Flowable)(null)),globals).cross((InternalFunction)(Compound.consFunc),((Flowable)(Compound.nil)))),((Flowable)(null)),globals);
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns null unless the functor is z112789; the cdr is then
		/// the argument list, e.g. (F (G a b) c d) gives ((G a b) c d).
		/// </summary>
		public Flowable m14448(Sexp exp, Frame cframe, Environment env, Globals globals) {if((exp =  ((Sexp)(global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789))))))!=null) return z114447(((Compound)(exp)).cdr, cframe, env, globals); else return KStream.theEmptyStream;}
		public Flowable z114447(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((!(object.ReferenceEquals(exp, Compound.nil)))) {
				// The first argument must itself match the z112777 term; if it does not, the empty
				// stream comes back and flatmap produces nothing.
				Flowable varFrame =  ((Flowable)(m14446(exp.car, cframe, env, globals)));
				// Captured so the callback can reach this instance's call method.
				com_ms_win32_Lz32_LZCopy outerInstance =  ((com_ms_win32_Lz32_LZCopy)(this));
				// For each frame, flatmap invokes call(0, {rest, env, globals}, frame), which
				// hands the rest, e.g. (c d), to m14444.
				return varFrame.flatmap( ((InternalFunction)(new GenericInternalFunction(outerInstance, 0, new object[]{exp.cdr, env, globals}))));
			} else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly two arguments must remain: (c d) binds z112833 to c and m12834 to d, while (c)
		/// or (c d e) returns the empty stream and the whole match fails.
		/// </summary>
		public Flowable m14444(Compound exp, Frame cframe, Environment env, Globals globals) {if(exp.Length() == 2){cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112833, (Flowable)exp.car));exp = exp.cdr;cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12834, (Flowable)exp.car));exp = exp.cdr;return cframe;}else return KStream.theEmptyStream;}
		public Flowable m14446(Sexp exp, Frame cframe, Environment env, Globals globals) {if((exp =  ((Sexp)(global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,((Sexp)(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112777))))))!=null) return z114445(((Compound)(exp)).cdr, cframe, env, globals); else return KStream.theEmptyStream;}
		/// <summary>
		/// The inner term's arguments (a b) bind z112773 to a and m12774 to b; any other count
		/// fails the match.
		/// </summary>
		public Flowable z114445(Compound exp, Frame cframe, Environment env, Globals globals) {if(exp.Length() == 2){cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112773, (Flowable)exp.car));exp = exp.cdr;cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Flowable)exp.car));exp = exp.cdr;return cframe;}else return KStream.theEmptyStream;}
		/// <summary>
		/// Dispatches callbacks created by this class. The state array holds the remaining
		/// arguments, the environment and the globals, in that order, and arg is the frame from
		/// flatmap.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable varFrame =  ((Flowable)(null));			switch(label) {
				case 0:
				varFrame =  ((Flowable)(m14444( ((Compound)(state[0])) , ((Frame)(arg)) , ((Environment)(state[1])) , ((Globals)(state[2])) )));break;
			}
			// A label other than 0 returns null.
			return varFrame;
		}
	}
}
