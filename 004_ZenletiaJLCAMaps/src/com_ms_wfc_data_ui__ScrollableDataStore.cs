/*
 * Three closure atoms match the argument list they are applied to and dispatch on its shape. Each
 * apply binds the arguments under m50424 with MUtils.mmpat. matchArguments then takes the head of
 * that binding and tries the clause matchers in a fixed order, treating KStream.theEmptyStream as
 * failure. On the first success, the frame from the result's head is adjoined to the environment
 * and a closure looked up there is applied with no arguments. A default-clause match returns nil,
 * and FALSE is returned when no clause matches.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_ebub_vj01_nmtq;

namespace Zenletia.JLCA.Maps {
	/// <summary>
	/// Both clause methods here return the frame they are given without looking at the expression,
	/// so dispatch depends only on how that frame compares with the empty stream.
	/// </summary>
	public class com_ms_wfc_data_ui_ScrollableDataStore : ClosureAtom {
		public com_ms_wfc_data_ui_ScrollableDataStore(Environment env) : base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment matchEnv = null;
			// mmpat binds the whole args compound to m50424 in a new environment, and the result
			// is cast to Environment. matchArguments reads the binding back under the same name,
			// so the two names must stay equal.
			matchEnv = (Environment) MUtils.mmpat(xxxx.m50424, args, env);
			return matchArguments(matchEnv, globals);
		}
	
		public Flowable matchArguments(Environment env, Globals globals) {
			Sexp matchValue = env.lookupVariable(xxxx.m50424).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			// Failure is detected by reference comparison with KStream.theEmptyStream, so a
			// matcher must return exactly that object to make dispatch fall through to the next
			// clause.
			if((result = matchFirstClause(matchValue, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				// The frame is adjoined before the lookup, so names bound by the clause are
				// visible when m50428 is resolved and applied.
				env = env.adjoin((Frame) result.getHead());
				return env.lookupVariable(xxxx.m50428).apply(Compound.nil, null, globals);
			}
			else if((result = matchDefaultClause(matchValue, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) result.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		
		public Flowable matchDefaultClause(Sexp expr, Frame cframe, Environment env, Globals globals) {
			// Ignores expr and returns the incoming frame unchanged.
			return cframe;
		}
		
		public Flowable matchFirstClause(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		

	}
	/// <summary>
	/// Accepts two shapes: functor m50442 whose single argument is a z150439 functor with exactly
	/// two arguments, or functor z150445 with no arguments.
	/// </summary>
	public class com_ms_wfc_data_ui_ScrollableDataStore_addNew : ClosureAtom {
		public com_ms_wfc_data_ui_ScrollableDataStore_addNew(Environment env) : base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment matchEnv = null;
			matchEnv = (Environment) MUtils.mmpat(xxxx.m50424, args, env);
			return matchArguments(matchEnv, globals);
		}
	
		public Flowable matchArguments(Environment env, Globals globals) {
			Sexp matchValue = env.lookupVariable(xxxx.m50424).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			if((result = matchFirstFunctor(matchValue, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) result.getHead());
				// Reached after the nested pair was bound to z150435 and m50436 in the adjoined
				// frame.
				return env.lookupVariable(xxxx.m50428).apply(Compound.nil, null, globals);
			}
			else if((result = matchSecondFunctor(matchValue, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) result.getHead());
				// The bare z150445 form binds nothing new, so m50446 is resolved in the
				// environment as it was before this clause.
				return env.lookupVariable(xxxx.m50446).apply(Compound.nil, null, globals);
			}
			else if((result = matchDefaultClause(matchValue, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) result.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		
		public Flowable matchDefaultClause(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		
		public Flowable matchSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// wfeFunctorCheckExpression yields null on a mismatch. A non-null result is used as a
			// Compound whose cdr is the argument list.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z150445)) != null)
				return matchNoArguments(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable matchNoArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Only an empty argument list succeeds: (z150445) matches, while (z150445 a) yields
			// the empty stream.
			if(exp == Compound.nil)
				return cframe;
			else return KStream.theEmptyStream;
		}
		
		public Flowable matchFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m50442)) != null)
				return matchSingleArgument(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable matchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Requires exactly one element. For example, (x) passes, while () and (x y) both fail.
			if(exp != Compound.nil && ((Compound)exp).cdr == Compound.nil)
				return matchInnerFunctor(((Compound)exp).car, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable matchInnerFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z150439)) != null)
				return bindPairArguments(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable bindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Needs exactly two elements, and each must be a Flowable or the cast throws. For (a
			// b), a is bound to z150435 and b to m50436 in the returned frame.
			if(exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(xxxx.z150435, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m50436, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Shapes differ from addNew: m50442 takes a z150439 pair followed by exactly one more
	/// argument, and z150445 takes exactly one argument. In both cases the last argument is bound
	/// to m50456.
	/// </summary>
	public class com_ms_wfc_data_ui_ScrollableDataStore_asyncMessageRecieved : ClosureAtom {
		public com_ms_wfc_data_ui_ScrollableDataStore_asyncMessageRecieved(Environment env) : base(env) {
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment matchEnv = null;
			matchEnv = (Environment) MUtils.mmpat(xxxx.m50424, args, env);
			return matchArguments(matchEnv, globals);
		}
	
		public Flowable matchArguments(Environment env, Globals globals) {
			Sexp matchValue = env.lookupVariable(xxxx.m50424).getHead();
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			if((result = matchFirstFunctor(matchValue, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) result.getHead());
				return env.lookupVariable(xxxx.m50428).apply(Compound.nil, null, globals);
			}
			else if((result = matchSecondFunctor(matchValue, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) result.getHead());
				return env.lookupVariable(xxxx.m50446).apply(Compound.nil, null, globals);
			}
			else if((result = matchDefaultClause(matchValue, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) result.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		
		public Flowable matchDefaultClause(Sexp expr, Frame cframe, Environment env, Globals globals) {
			return cframe;
		}
		
		public Flowable matchSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z150445)) != null)
				return bindSingleArgument(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable bindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			// For (z150445 v), v is bound to m50456. An empty list or a list of two or more
			// elements fails.
			if(exp != Compound.nil && ((Compound)exp).cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(xxxx.m50456, (Flowable) exp.car));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		
		public Flowable matchFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m50442)) != null)
				return matchFirstArgumentThenRest(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable matchFirstArgumentThenRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			// The first argument is matched as the inner pair functor. Each frame in the resulting
			// stream is then passed through flatmap to call with label 0, which carries the rest
			// of the list, env and globals in that order.
			if(exp != Compound.nil)
				return matchInnerFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] {
					((Compound)exp).cdr, 
					env, 
					globals}));
			else return KStream.theEmptyStream;
		}
		
		public Flowable bindRemainingArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Extends the frame produced by the inner pair match. For (m50442 (z150439 a b) c),
			// the result binds z150435=a, m50436=b and m50456=c.
			if(exp != Compound.nil && ((Compound)exp).cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(xxxx.m50456, (Flowable) exp.car));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		
		public Flowable matchInnerFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z150439)) != null)
				return bindPairArguments(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable bindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(xxxx.z150435, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m50436, (Flowable) exp.car));
				exp = (Compound) exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation entry for flatmap. Label 0 unpacks state in the order built by
		/// matchFirstArgumentThenRest, and any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
		Flowable result = null;
		switch(label) {
			case 0: result = bindRemainingArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
		break;
		}
		return result;
		}
		

	}
}
