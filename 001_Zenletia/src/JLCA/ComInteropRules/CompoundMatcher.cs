/*
 * Matches an eight-element parameter list against a fixed sequence of functors and, on success,
 * yields one frame that binds each element's single argument to a fixed symbol. match checks the
 * first element, then chains the rest through flatmap. Each continuation is a
 * GenericInternalFunction that carries a label and the remaining list, and call maps that label
 * back to the next MatchX method. The elements must be headed, in order, by ComInOutSymbol,
 * ComCustomMarshalSymbol, ComElementTypeSymbol, ComIidSymbol, ComSizeSymbol, ComTypeSymbol,
 * ComVtSymbol and ComParamNameSymbol. Each position's Check/Bind pair adds one binding to the
 * frame passed from step to step. A wrong functor, argument count or list length gives the empty
 * stream instead of a frame.
 */
using System;

namespace Zenletia.JLCA.ComInteropRules {
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.utils;
	
	/// <summary>
	/// The instance is both the matcher and the continuation target: every flatmap step passes this
	/// with a label, so call must stay in step with the labels used by match and the MatchX
	/// methods.
	/// </summary>
	public class CompoundMatcher:TypeConstructor {
		/// <summary>
		/// Declares the VjComDirective type, then binds functor to a new matcher; because the
		/// constructor also binds VjComDirective to that same instance, both names end up referring
		/// to one object.
		/// </summary>
		public static Flowable Register(SymbolAtom functor, Environment env, Globals globals) {
			env.declareType(ComSymbols.VjComDirective);
			return env.defineVariable(functor, new CompoundMatcher(env, globals));
		}
		
		public override void execbody(Environment env, Globals globals) {
			env.defineVariable(ComSymbols.Trans, new ConditionClosure2(0, env, globals));
		}
		
		/// <summary>
		/// Entry point for the whole list: an empty list yields no match; otherwise the head is
		/// checked against ComInOutSymbol, and every frame that produces is handed, with the list's
		/// tail, to label 6 (MatchSeventh).
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals) {
			Frame cframe;
			// Matching starts from an empty frame, so a successful result holds only the eight
			// bindings made by this class.
			cframe = PairFrame.nil;
			if (exp != Compound.nil) {
				return CheckEighthFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
			}
			else	return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Each MatchX method handles one position: it checks the head with its CheckX method and
		/// flatmaps the resulting frames into the label for the next position, so labels count down
		/// 5, 4, ... 0 as the list is consumed. Running out of elements early gives the empty
		/// stream.
		/// </summary>
		public Flowable MatchSeventh(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return CheckSeventhFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
			}
			else	return KStream.theEmptyStream;
		}
		
		public Flowable MatchSixth(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return CheckSixthFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
			}
			else	return KStream.theEmptyStream;
		}
		
		public Flowable MatchFifth(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return CheckFifthFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}
			else	return KStream.theEmptyStream;
		}
		
		public Flowable MatchFourth(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return CheckFourthFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
			else	return KStream.theEmptyStream;
		}
		
		public Flowable MatchThird(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return CheckThirdFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			else	return KStream.theEmptyStream;
		}
		
		public Flowable MatchSecond(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return CheckSecondFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			else	return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Last position: exactly one element must remain here, which caps the whole input at
		/// eight. With nine elements the tail still has two items at this point, so cdr is not nil
		/// and the match fails; with seven, the list is already nil.
		/// </summary>
		public Flowable MatchFirst(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil)	return CheckFirstFunctor(exp.car, cframe, env, globals);
			else	return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Every CheckX method asks WfeHelper whether exp is headed by the expected functor; a
		/// non-null result is used as a Compound, and its cdr, the argument list, goes to the
		/// paired BindX.
		/// </summary>
		public Flowable CheckFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Compound a;
			if ((a = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.ComParamNameSymbol)) != null)	return BindFirst(a.cdr, cframe, env, globals);
			else	return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Every BindX accepts exactly one argument, adds it to the frame under a fixed symbol and
		/// returns that frame as the step's result; zero arguments or more than one give the empty
		/// stream. Here the argument is bound to NameAtom.
		/// </summary>
		public Flowable BindFirst(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe=cframe.addBinding(new Binding(ComSymbols.NameAtom, exp.car));
				return cframe;
			}
			else	return KStream.theEmptyStream;
		}
		
		public Flowable CheckSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Compound a;
			if ((a = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.ComVtSymbol)) != null)	return BindSecond(a.cdr, cframe, env, globals);
			else	return KStream.theEmptyStream;
		}
		
		public Flowable BindSecond(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe=cframe.addBinding(new Binding(ComSymbols.VariantType, exp.car));
				return cframe;
			}
			else	return KStream.theEmptyStream;
		}
		
		public Flowable CheckThirdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Compound a;
			if ((a = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.ComTypeSymbol)) != null)	return BindThird(a.cdr, cframe, env, globals);
			else	return KStream.theEmptyStream;
		}
		
		public Flowable BindThird(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe=cframe.addBinding(new Binding(ComSymbols.Type, exp.car));
				return cframe;
			}
			else	return KStream.theEmptyStream;
		}
		
		public Flowable CheckFourthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Compound a;
			if ((a = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.ComSizeSymbol)) != null)	return BindFourth(a.cdr, cframe, env, globals);
			else	return KStream.theEmptyStream;
		}
		
		public Flowable BindFourth(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe=cframe.addBinding(new Binding(ComSymbols.Size, exp.car));
				return cframe;
			}
			else	return KStream.theEmptyStream;
		}
		
		public Flowable CheckFifthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Compound a;
			if ((a = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.ComIidSymbol)) != null)	return BindFifth(a.cdr, cframe, env, globals);
			else	return KStream.theEmptyStream;
		}
		
		public Flowable BindFifth(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe=cframe.addBinding(new Binding(ComSymbols.Iid, exp.car));
				return cframe;
			}
			else	return KStream.theEmptyStream;
		}
		
		public Flowable CheckSixthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Compound a;
			if ((a = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.ComElementTypeSymbol)) != null)	return BindSixth(a.cdr, cframe, env, globals);
			else	return KStream.theEmptyStream;
		}
		
		public Flowable BindSixth(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe=cframe.addBinding(new Binding(ComSymbols.ElementType, exp.car));
				return cframe;
			}
			else	return KStream.theEmptyStream;
		}
		
		public Flowable CheckSeventhFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Compound a;
			if ((a = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.ComCustomMarshalSymbol)) != null)	return BindSeventh(a.cdr, cframe, env, globals);
			else	return KStream.theEmptyStream;
		}
		
		public Flowable BindSeventh(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe=cframe.addBinding(new Binding(ComSymbols.CustomMarshalName, exp.car));
				return cframe;
			}
			else	return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Called first by match, so the element headed by ComInOutSymbol must lead the list.
		/// </summary>
		public Flowable CheckEighthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Compound a;
			if ((a = (Compound) WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.ComInOutSymbol)) != null)	return BindEighth(a.cdr, cframe, env, globals);
			else	return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// This is the first binding made; each later step extends the frame returned here.
		/// </summary>
		public Flowable BindEighth(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe=cframe.addBinding(new Binding(ComSymbols.InOut, exp.car));
				return cframe;
			}
			else	return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation dispatcher invoked by flatmap with each frame as arg; state holds the
		/// remaining list, the environment and the globals in that order, as packed by match and
		/// the MatchX methods.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable flowable;
			flowable = null;
			switch (label) {
				// Label 6 resumes at the second element and label 0 at the eighth. A label outside
				// 0 to 6 matches no case and leaves flowable null.
				case 0:
					flowable = MatchFirst((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1:
					flowable = MatchSecond((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 2:
					flowable = MatchThird((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 3:
					flowable = MatchFourth((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 4:
					flowable = MatchFifth((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 5:
					flowable = MatchSixth((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 6:
					flowable = MatchSeventh((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return flowable;
		}
		
		/// <summary>
		/// Stores env and globals in inherited fields and sets the type to VjComDirective. It also
		/// binds VjComDirective in e to this instance, so constructing a matcher already changes
		/// the environment.
		/// </summary>
		public CompoundMatcher(Environment e, Globals g):base(ComSymbols.ComParameterSymbol) {
			env=e;
			globals=g;
			type=ComSymbols.VjComDirective;
			e.defineVariable(ComSymbols.VjComDirective, this);
		}
	}
}
