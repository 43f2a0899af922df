/*
 * Implements four rule bodies in one closure type, picked by the id given at construction. Each
 * body matches its argument list into a frame, adjoins that frame to the captured environment and
 * runs against the result. Three bodies take a single argument, which they store or ignore. The
 * no-argument body computes VisualComponentPredicate through chained flatmap calls. Their
 * continuations are ifinternalfunction objects that carry numeric labels, which ifmethod resolves.
 * When the arguments do not match, apply falls back on the exp value it was given.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.LogicRules
{
	public class ConditionalClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the body apply runs; only ids 0 to 3 have a case.
		/// </summary>
		private int closureid = 0;

		public ConditionalClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable o2 = null;
			Flowable f2 = null;
			switch (closureid)
			{
				case 3:
					// Matches only a single argument, and the frame's head binds NewHandle so
					// SetHandle can read it from the adjoined environment.
					f2 = MatchNewHandleArgument(args, env, globals);
					if (f2 != KStream.theEmptyStream)
						o2 = SetHandle(env.adjoin((Frame) f2.getHead()), globals);
					break;
				case 2:
					// The object cast makes this a reference comparison with the shared nil list,
					// so only a call with no arguments runs the body; PairFrame.nil is adjoined as
					// a frame with no bindings.
					if ((object) args == Compound.nil)
					{
						f2 = PairFrame.nil;
						o2 = EvaluateVisualComponent(env.adjoin((Frame) f2.getHead()), globals);
					}
					else
						f2 = KStream.theEmptyStream;
					break;
				case 1:
					f2 = MatchParamsArgument(args, env, globals);
					if (f2 != KStream.theEmptyStream)
						o2 = SetParametersList(env.adjoin((Frame) f2.getHead()), globals);
					break;
				case 0:
					f2 = MatchValueArgument(args, env, globals);
					if (f2 != KStream.theEmptyStream)
						o2 = ReturnNil(env.adjoin((Frame) f2.getHead()), globals);
					break;
			}
			// A successful match returns the body's result; otherwise a CallXOperator exp gets the
			// empty stream, a symbol exp is returned unchanged, and anything else raises
			// UnknownErrorException, worded "Out of the language" when exp is null.
			if (f2 != KStream.theEmptyStream) return o2;
			if (exp == SymbolCatalog.CallXOperator) return KStream.theEmptyStream;
			if (exp is SymbolAtom) return exp;
			throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
		}

		/// <summary>
		/// Resolves the labels passed in pairs to the ifinternalfunction continuations built in
		/// this class; each branch returns a constant TRUE or FALSE or evaluates the next condition
		/// in the chain.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable flowable = null;
			{
				switch (label)
				{
					case 1723:
							flowable = env.lookupVariable(SymbolCatalog.VisualComponentPredicate);
							break;
					case 1724:
							// Flatmaps over InsideFunction with labels 1720 (FALSE) or 1719
							// (TRUE), then over that result with 1722 or 1721 (FALSE); 1722 checks
							// TempInsideVisualClass and continues with 1718 (the StInherits test)
							// or 1717 (FALSE), and the final result is stored in
							// VisualComponentPredicate.
							flowable = env.setVariable(SymbolCatalog.VisualComponentPredicate, env.lookupVariable(SymbolCatalog.InsideFunction).flatmap(new ifinternalfunction(1720, 1719, this, env, globals)).flatmap(new ifinternalfunction(1722, 1721, this, env, globals)));
							break;
					case 1721:
							flowable = Globals.FALSE;
							break;
					case 1722:
							flowable = env.lookupVariable(SymbolCatalog.TempInsideVisualClass).flatmap(new ifinternalfunction(1718, 1717, this, env, globals));
							break;
					case 1719:
							flowable = Globals.TRUE;
							break;
					case 1720:
							flowable = Globals.FALSE;
							break;
					case 1717:
							flowable = Globals.FALSE;
							break;
					case 1718:
							// Applies StInherits to a two-element list built with cross and
							// consFunc onto nil: the handle from calling GetHandle with no
							// arguments, then ComMsWfcCoreComponentHandle.
							flowable = env.lookupVariable(SymbolCatalog.StInherits).apply(env.lookupVariable(SymbolCatalog.GetHandle).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ComMsWfcCoreComponentHandle).cross(Compound.consFunc, Compound.nil)), null, globals);
							break;
					case 1715:
							flowable = Globals.FALSE;
							break;
					case 1716:
							// Passes the one-element list (InsideVisualClass) and the current
							// value of CurrentClassSymbol to MUtils.theexecuting.
							flowable = MUtils.theexecuting(new Compound((Sexp) SymbolCatalog.InsideVisualClass, Compound.nil), env.lookupVariable(SymbolCatalog.CurrentClassSymbol));
							break;
				}
				return flowable;
			}
		}
		public Flowable MatchNewHandleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Accepts exactly one argument: (h) binds NewHandle to h, while () or (h k) yields the
			// empty stream and apply takes its fallback path.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.NewHandle, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public Flowable SetHandle(Environment env, Globals globals)
		{
			return env.setVariable(SymbolCatalog.Handle, env.lookupVariable(SymbolCatalog.NewHandle));
		}

		public Flowable EvaluateVisualComponent(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.TempInsideVisualClass, MatchCurrentClass(env, globals).flatmap(new ifinternalfunction(1716, 1715, this, env, globals)))).forceAllSolutions();
			// Compares VisualComponentPredicate with InteropConstants.MinusOne through
			// EqualPredicate; the continuation either returns the stored value (label 1723) or
			// computes and stores it (label 1724).
			return env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.VisualComponentPredicate).cross(Compound.consFunc, ((Sexp) InteropConstants.MinusOne).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(1724, 1723, this, env, globals));
		}

		/// <summary>
		/// Returns TRUE only when the head of CurrentClassSymbol's value matches the
		/// DollarClassDecl functor, and FALSE for any other form.
		/// </summary>
		public Flowable MatchCurrentClass(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolCatalog.CurrentClassSymbol).getHead();
			Flowable solution_current = null;
			PairFrame cframe = PairFrame.nil;
			if ((solution_current = MatchDollarClassDecl(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) solution_current.getHead());
				return Globals.TRUE;
			}
			else if ((solution_current = MatchAnything(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) solution_current.getHead());
				return Globals.FALSE;
			}
			return Globals.FALSE;
		}

		public Flowable MatchAnything(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}

		public Flowable MatchDollarClassDecl(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from wfeFunctorCheckExpression gives the empty stream; otherwise the
			// argument list after the functor (the cdr) is matched.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.DollarClassDecl)) != null)
			{
				return MatchClassDeclArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchClassDeclArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindS1Segment(exp, exp, cframe, env, globals);
		}

		public Flowable BindS1Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds S1 to a segment running from exp to the end of the list, so for
			// (DollarClassDecl a b) S1 holds the whole argument segment (a b).
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S1Symbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}

		public Flowable MatchParamsArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.Params, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public Flowable SetParametersList(Environment env, Globals globals)
		{
			// Copies the value MatchParamsArgument bound to Params into ParametersList.
			return env.setVariable(SymbolCatalog.ParametersList, env.lookupVariable(SymbolCatalog.Params));
		}

		public Flowable MatchValueArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.Value, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The bound Value is not read; case 0 only checks that exactly one argument was given and
		/// yields nil.
		/// </summary>
		public Flowable ReturnNil(Environment env, Globals globals)
		{
			return Compound.nil;
		}
	}
}
