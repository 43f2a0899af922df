/*
 * Implements a callable closure that reads the first element of what its arguments bind to
 * Symbols.m8 and picks one of five clauses by trying pattern matchers in a fixed order. Each
 * matcher checks the expression's functor against Symbols.z131 and its argument count, and returns
 * a Frame of bindings on success or KStream.theEmptyStream on failure. Two clauses also run a
 * guard, evaluated in the environment extended by that frame. The first clause to match has its
 * frame adjoined to the environment, and its body is evaluated by looking up functions through env
 * and applying them to argument lists built with cross. The call override finishes guards that
 * yield more than one result.
 */
using Zenletia;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Symbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxx;
using Literals = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq.xxxxx;

namespace Zenletia.JLCA.Maps {
	public class com_ms_fx_FxText_FxText : ClosureAtom {
		public com_ms_fx_FxText_FxText(Environment env): base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment shared_env = null;
			// Matches the incoming argument list against Symbols.m8 in the closure's own
			// environment, giving the environment from which z12443 reads m8.
			shared_env = MUtils.mmpat(Symbols.m8, args, env);
			return z12443(shared_env,globals);
		}
		public Flowable z12443(Environment env, Globals globals) {
			// Only the head of the m8 binding is dispatched on; any further elements are ignored.
			Sexp shared_xxx = env.lookupVariable(Symbols.m8).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;
			// Order matters: the four-argument clause is tried first, and the two two-argument
			// clauses differ only by their guards, so if both guards would pass, the z12453 clause
			// wins.
			if((match = z12445(shared_xxx,frame,env,globals)) != KStream.theEmptyStream) {
				// Adjoining the matched frame makes the pattern variables (z121, z125, m26, z127
				// or m76) visible to the body's lookups.
				env = env.adjoin((Frame)match.getHead());
				return m2446(env,globals);
			}
			else if((match = z12453(shared_xxx,frame,env,globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)match.getHead());
				return m2454(env,globals);
			}
			else if((match = z12461(shared_xxx,frame,env,globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)match.getHead());
				// Unlike m2446 and m2454, this body runs no forced z11865 step before building its
				// result; the m76 bound by the match is passed through z11873 and m1872.
				return env.lookupVariable(Symbols.z11985).apply(env.lookupVariable(Symbols.m1868).apply(env.lookupVariable(Symbols.m1986).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.m1872).apply(env.lookupVariable(Symbols.z11873).apply(env.lookupVariable(Symbols.m76).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals);
			}
			else if((match = z12463(shared_xxx,frame,env,globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)match.getHead());
				// The single argument was bound to z121, which this body never reads; m1872 is
				// applied to an empty list.
				return env.lookupVariable(Symbols.z11985).apply(env.lookupVariable(Symbols.m1868).apply(env.lookupVariable(Symbols.m1986).apply(Compound.nil,null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.m1872).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil),null,globals);
			}
			else if((match = m2464(shared_xxx,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)match.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Catch-all matcher that accepts any expression and adds no bindings.
		/// </summary>
		public Flowable m2464(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		public Flowable z12463(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.z131)) != null)
				return m2462(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable m2462(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Accepts exactly one argument: (a) binds z121 to a, while () or (a b) fails.
			if(exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(Symbols.z121,(Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable z12461(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.z131)) != null)
				return m2460(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches two arguments: the first is bound to z121, and the second goes through z12457 to
		/// bind m76 before the guard m2456 filters the match.
		/// </summary>
		public Flowable m2460(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(Symbols.z121,(Flowable)exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// After the first argument is consumed, exactly one must remain: (a b) continues,
			// while (a) or (a b c) fails.
			if(exp != Compound.nil && exp.cdr == Compound.nil)
				return z12459(z12457(exp.car,cframe,env,globals),env,globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Applies guard m2456 to a successful match. A single non-FALSE result keeps the frame,
		/// FALSE or an empty stream rejects it, and a stream of several results is flatmapped
		/// through call with label 1, keeping the frame once per non-FALSE result.
		/// </summary>
		public Flowable z12459(Flowable matchresult, Environment env, Globals globals) {
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else {
				Flowable result = null;
				// The guard is evaluated with the match's bindings in scope so that it can read
				// m76.
				result = m2456(env.adjoin((Frame)matchresult),globals);
				if(result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if(result.isSingletonStream())
					if(result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else
					result = result.flatmap(new GenericInternalFunction((DelayedCallInterface)this,1,new object[] {matchresult}));
				return result;
			}
		}
		public Flowable m2456(Environment env, Globals globals) {
			// Guard body: applies z1103 to m76 and the result of m104 applied to the literal
			// z12455.
			return env.lookupVariable(Symbols.z1103).apply(env.lookupVariable(Symbols.m76).cross(Compound.consFunc,env.lookupVariable(Symbols.m104).apply(Literals.z12455.cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable z12457(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(Symbols.m76,(Flowable)exp));
			return cframe;
		}
		public Flowable m2454(Environment env, Globals globals) {
			// Evaluated only for its effect: forceAllSolutions drives the z11865 call to
			// completion before the result is built, and its value is discarded.
			env.lookupVariable(Symbols.z11865).apply(env.lookupVariable(Symbols.m2434).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// Same shape as m2446 except that the list given to m1872 holds a single z11873
			// application, over m76.
			return env.lookupVariable(Symbols.m1868).apply(env.lookupVariable(Symbols.z11869).apply(env.lookupVariable(Symbols.z11823).apply(env.lookupVariable(Symbols.m1870).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Literals.z12447.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.m1872).apply(env.lookupVariable(Symbols.z11873).apply(env.lookupVariable(Symbols.m76).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable z12453(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.z131)) != null)
				return m2452(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same two-argument shape as m2460, but the match is filtered by guard m2448 through
		/// z12451.
		/// </summary>
		public Flowable m2452(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(Symbols.z121,(Flowable)exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
				return z12451(z12449(exp.car,cframe,env,globals),env,globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard filter for the z12453 clause; it behaves like z12459 but registers continuation
		/// label 0.
		/// </summary>
		public Flowable z12451(Flowable matchresult, Environment env, Globals globals) {
			if(matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else {
				Flowable result = null;
				result = m2448(env.adjoin((Frame)matchresult),globals);
				if(result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if(result.isSingletonStream())
					if(result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				else
					result = result.flatmap(new GenericInternalFunction((DelayedCallInterface)this,0,new object[] {matchresult}));
				return result;
			}
		}
		public Flowable m2448(Environment env, Globals globals) {
			// Guard body: applies z1103 to m76 and the result of z1391 on the value of m2380
			// followed by the literal m392.
			return env.lookupVariable(Symbols.z1103).apply(env.lookupVariable(Symbols.m76).cross(Compound.consFunc,env.lookupVariable(Symbols.z1391).apply(env.lookupVariable(Symbols.m2380).apply(Compound.nil,null,globals).cross(Compound.consFunc,Literals.m392.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable z12449(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(Symbols.m76,(Flowable)exp));
			return cframe;
		}
		public Flowable m2446(Environment env, Globals globals) {
			// Forces every solution of the z11865 call before building the result, so that its
			// effects happen first; its value is discarded.
			env.lookupVariable(Symbols.z11865).apply(env.lookupVariable(Symbols.m2434).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// The list handed to m1872 holds three z11873 applications, one each over z125, m26
			// and z127, in that order.
			return env.lookupVariable(Symbols.m1868).apply(env.lookupVariable(Symbols.z11869).apply(env.lookupVariable(Symbols.z11823).apply(env.lookupVariable(Symbols.m1870).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Literals.z12447.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.m1872).apply(env.lookupVariable(Symbols.z11873).apply(env.lookupVariable(Symbols.z125).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.z11873).apply(env.lookupVariable(Symbols.m26).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(Symbols.z11873).apply(env.lookupVariable(Symbols.z127).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}
		public Flowable z12445(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.z131)) != null)
				return m2444(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable m2444(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Exactly four arguments are required; for (a b c d) the bindings are z121=a, z125=b,
			// m26=c and z127=d, while three or five arguments fail.
			if(exp.Length() == 4) {
				cframe = cframe.addBinding(new Binding(Symbols.z121,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.z125,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.m26,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.z127,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation for guards that yield several results, called once per result by flatmap.
		/// Labels 0 and 1 behave the same: a non-FALSE result yields the saved frame and FALSE
		/// yields the empty stream. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null;
			switch(label) {
				case 0:
					if(arg != Globals.FALSE)
						result = ((Flowable)state[0]);
					else
						return KStream.theEmptyStream;
					break;
				case 1:
					if(arg != Globals.FALSE)
						result = ((Flowable)state[0]);
					else
						return KStream.theEmptyStream;
					break;
			}
			return result;
		}
	}
}
