/*
 * Implements a closure for the evaluator whose behaviour is chosen by the closure id given at
 * construction. apply matches the argument list against that id's pattern, adjoins the resulting
 * binding frame to the captured environment and runs the matching body. Patterns return a Frame on
 * success and KStream.theEmptyStream on failure, so every caller tests against that sentinel.
 * Bodies call evaluator functions by looking their symbols up in the environment and consing
 * argument lists with Compound.consFunc. The type path chains TypeBody, EvaluateTypeResult,
 * ComputeTypeResult and ClassifySymbolTableResult, which share Handle, Result, Result1 and
 * SymbolTableResult through the environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Closures5
{
	public class TypeCheckStream:ClosureAtom
	{
		/// <summary>
		/// Resumes one of the two branches of the conditional built in ForcedTypeNameBody; labels
		/// 2811 and 2812 are the pair passed to ifinternalfunction there, and any other label
		/// yields null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 2811: 
					result = ResolveForcedTypeName(env, globals);
					break;
				
				case 2812:  ;
					// Label 2812 returns the IdSymbol function applied to UnresolvedTilde, the
					// same value ZeroArgumentBody returns.
					result = env.lookupVariable(SymbolTableAtoms.IdSymbol).apply(((Sexp) QueryAtoms.UnresolvedTilde).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals);
					break;
				}
			return result;
		}
		
		/// <summary>
		/// Accepts exactly one argument: for (h) it returns a fresh frame binding Handle to h, and
		/// for an empty list or two or more arguments it returns the empty stream, which apply
		/// treats as no match.
		/// </summary>
		public Flowable MatchClassTypeArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolTableAtoms.HandleSymbol, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Writes a debug line joining GetTypeNameQuery with the handle converted by the
		/// NumberToStringSymbol function, forced at once because only its output matters, then
		/// returns the debug write of the class type looked up for Handle.
		/// </summary>
		public Flowable ClassTypeBody(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(((Sexp) QueryAtoms.GetTypeNameQuery).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.GetClassTypeSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Matches only a single argument that is equalp to ZeroInteger; success returns the empty
		/// frame, so the body sees no new bindings.
		/// </summary>
		public Flowable MatchZeroArgument(Compound exp, Environment env, Globals globals)
		{
			//expression type filtering here;
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				if (((Sexp) exp.car).equalp((Sexp) QueryAtoms.ZeroInteger))
					return frame;
				else
					return KStream.theEmptyStream;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ZeroArgumentBody(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTableAtoms.IdSymbol).apply(((Sexp) QueryAtoms.UnresolvedTilde).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Same single-argument rule as MatchClassTypeArgs, binding Handle for TypeBody.
		/// </summary>
		public Flowable MatchTypeArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolTableAtoms.HandleSymbol, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Logs GetTypeQuery joined with the handle's string form, then hands the still-bound
		/// Handle on to EvaluateTypeResult.
		/// </summary>
		public Flowable TypeBody(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(((Sexp) QueryAtoms.GetTypeQuery).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NumberToStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return EvaluateTypeResult(env, globals);
		}
		
		public Flowable EvaluateTypeResult(Environment env, Globals globals)
		{
			// ComputeTypeResult runs first and its value is stored as Result1, which both the
			// debug eval below and the return read.
			env.defineVariable(SymbolTableAtoms.Result1Symbol, ComputeTypeResult(env, globals)).forceAllSolutions();
			// The debug line shows the EvalSymbol function applied to Result1 with nil as a second
			// argument; it is forced only for its output.
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.EvalSymbol).apply(env.lookupVariable(SymbolTableAtoms.Result1Symbol).cross((InternalFunction) Compound.consFunc, Compound.nil.cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.Result1Symbol);
		}
		
		public Flowable ComputeTypeResult(Environment env, Globals globals)
		{
			// Result is reset to nil here; ResolveForcedTypeName redefines it on the forced-name
			// path.
			env.defineVariable(SymbolTableAtoms.ResultSymbol, Compound.nil).forceAllSolutions();
			// SymbolTableResult holds what the GetTypeSymbol function returns for Handle;
			// ClassifySymbolTableResult parses it, so it must be defined before that call.
			env.defineVariable(SymbolTableAtoms.SymbolTableResultSymbol, env.lookupVariable(SymbolTableAtoms.GetTypeSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.SymbolTableResultSymbol).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return ClassifySymbolTableResult(env, globals);
		}
		
		public Flowable ClassifySymbolTableResult(Environment env, Globals globals)
		{
			// The stored result is parsed with the ReadFromStringSymbol function, and only the
			// head of that stream is kept as the form to classify.
			Sexp wfe = env.lookupVariable(SymbolTableAtoms.ReadFromStringSymbol).apply(env.lookupVariable(SymbolTableAtoms.SymbolTableResultSymbol).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).getHead();
			Flowable cframe;Frame emptyFrame = PairFrame.nil;
			// Cases are tried in order and the first non-empty frame wins. The zero test must come
			// before MatchArrayHandle, which accepts the same shape and would otherwise treat
			// ZeroInteger as a handle. For a form (ArraySymbol ZeroInteger 3), MatchZeroArray
			// binds Dims to 3; for (ArraySymbol 7 2) it fails and MatchArrayHandle binds Handle to
			// 7 and NDimensions to 2.
			if ((cframe = MatchZeroArray(wfe, emptyFrame, env, globals)) != KStream.theEmptyStream)
				return ForcedTypeNameBody(env.adjoin(cframe.getHead()), globals);
			else if ((cframe = MatchArrayHandle(wfe, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining this frame shadows the outer Handle with the first argument of the
				// parsed form, so the lookups below use that value.
				env = env.adjoin(cframe.getHead());
				// Builds the array type from the HandleToTypeSymbol result for the bound handle
				// and the bound NDimensions count.
				return env.lookupVariable(SymbolTableAtoms.ArrayTypeSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleToTypeSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NDimensionsSymbol).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((cframe = MatchAnyResult(wfe, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(cframe.getHead());
				// MatchAnyResult accepts any form, so every other parsed result ends here with the
				// IdSymbol function applied to UnresolvedTilde.
				return env.lookupVariable(SymbolTableAtoms.IdSymbol).apply(((Sexp) QueryAtoms.UnresolvedTilde).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals);
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Catch-all pattern: ignores the expression and returns the frame it was given, binding
		/// nothing.
		/// </summary>
		public Flowable MatchAnyResult(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Checks the form against ArraySymbol with WfeHelper.wfeFunctorCheckExpression and, when
		/// that returns a form, binds from its argument list, the cdr.
		/// </summary>
		public Flowable MatchArrayHandle(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			//expression type filtering here;
			//peek at the first argument and then decide what to do;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolTableAtoms.ArraySymbol)) != null)
				return BindArrayHandle(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindArrayHandle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two arguments; the first becomes Handle and the second NDimensions,
			// and any other count returns the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolTableAtoms.HandleSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolTableAtoms.NDimensionsSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Runs on the zero-dimension path, where Handle is still the value bound by MatchTypeArgs,
		/// because MatchZeroArray binds only Dims. It stores the GetTypeNameStSymbol result as
		/// ForcedTypeName, compares it with EmptyString through EqualSymbol, and flatmaps the
		/// outcome into an ifinternalfunction carrying labels 2812 and 2811, which come back
		/// through ifmethod.
		/// </summary>
		public Flowable ForcedTypeNameBody(Environment env, Globals globals)
		{
			env.defineVariable(SymbolTableAtoms.ForcedTypeNameSymbol, env.lookupVariable(SymbolTableAtoms.GetTypeNameStSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.EqualSymbol).apply(env.lookupVariable(SymbolTableAtoms.ForcedTypeNameSymbol).cross((InternalFunction) Compound.consFunc, ((Sexp) QueryAtoms.EmptyString).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(2812, 2811, this, env, globals));
		}
		
		public Flowable ResolveForcedTypeName(Environment env, Globals globals)
		{
			// Result becomes the IdSymbol function applied to ForcedTypeName and is returned after
			// the context update below.
			env.defineVariable(SymbolTableAtoms.ResultSymbol, env.lookupVariable(SymbolTableAtoms.IdSymbol).apply(env.lookupVariable(SymbolTableAtoms.ForcedTypeNameSymbol).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			// Builds a callable with MUtils.theexecuting from a one-element form headed by
			// SetContextClassificationSymbol and the Result value, applies it to TypeName and
			// forces it for its effect only.
			MUtils.theexecuting(new Compound((Sexp) SymbolTableAtoms.SetContextClassificationSymbol, Compound.nil), env.lookupVariable(SymbolTableAtoms.ResultSymbol)).apply(env.lookupVariable(SymbolTableAtoms.TypeNameSymbol).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.ResultSymbol);
		}
		
		/// <summary>
		/// Same ArraySymbol test as MatchArrayHandle, but hands the arguments to BindZeroArray,
		/// which also demands a ZeroInteger first argument.
		/// </summary>
		public Flowable MatchZeroArray(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			//expression type filtering here;
			//peek at the first argument and then decide what to do;
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolTableAtoms.ArraySymbol)) != null)
				return BindZeroArray(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindZeroArray(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Two arguments are required and the first must be equalp to ZeroInteger; only the
			// second is bound, as Dims.
			if (exp.Length() == 2)
				if (!exp.car.equalp((Sexp) QueryAtoms.ZeroInteger))
					return KStream.theEmptyStream;
				else
				{
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(SymbolTableAtoms.DimsSymbol, exp.car));
					exp = exp.cdr;
					return cframe;
				}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// When there is exactly one argument, it is checked as a form rather than bound directly.
		/// </summary>
		public Flowable MatchHandleArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return CheckHandleExpression(exp.car, frame, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continues only if WfeHelper.wfeCheckExpression returns a non-null form, which is then
		/// cast to Compound for BindHandle.
		/// </summary>
		public Flowable CheckHandleExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			//expression type filtering here;
			//peek at the first argument and then decide what to do;
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return BindHandle((Compound) exp, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The checked form must be a one-element list; for (h), Handle is bound to h itself, not
		/// to the list.
		/// </summary>
		public Flowable BindHandle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolTableAtoms.HandleSymbol, exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ArrayOfHandleBody(Environment env, Globals globals)
		{
			// Returns the ArrayTypeSymbol result for the handle's type, with IntegerOne as the
			// dimension count.
			return env.lookupVariable(SymbolTableAtoms.ArrayTypeSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleToTypeSymbol).apply(env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) QueryAtoms.IntegerOne).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Continuation reached through the GenericInternalFunction built in apply's closure 0.
		/// Label 0 adjoins the head of each flatmapped frame to the captured env, keeps the
		/// extended environment in the shared InternalFunction.addjoinresult field, and runs
		/// ArrayOfHandleBody with the Globals stored in state[0]. Other labels return null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 0: 
					InternalFunction.addjoinresult = env.adjoin(arg.getHead());
					result = ArrayOfHandleBody(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
			return result;
		}
		
		/// <summary>
		/// Chooses which pattern and body apply runs; set once by the constructor.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// The captured environment goes to the ClosureAtom base; globals is not stored.
		/// </summary>
		public TypeCheckStream(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable answer = null;
			Flowable f1 = null;
			// An id outside 0 to 3 leaves f1 null, so neither the bodies nor the no-match branch
			// run and null is returned.
			switch (closureid)
			{
				
				case 3:  ;
					f1 = MatchClassTypeArgs(args, env, globals);
					if (f1 != KStream.theEmptyStream)
						answer = ClassTypeBody(env.adjoin(f1.getHead()), globals);
					break;
				
				case 2:  ;
					f1 = MatchZeroArgument(args, env, globals);
					if (f1 != KStream.theEmptyStream)
						answer = ZeroArgumentBody(env.adjoin(f1.getHead()), globals);
					break;
				
				case 1:  ;
					f1 = MatchTypeArgs(args, env, globals);
					if (f1 != KStream.theEmptyStream)
						answer = TypeBody(env.adjoin(f1.getHead()), globals);
					break;
				
				case 0:  ;
					f1 = MatchHandleArgs(args, env, globals);
					if (f1 != KStream.theEmptyStream)
						if (exp != SymbolTableAtoms.CallXOperatorSymbol)
							answer = ArrayOfHandleBody(env.adjoin(f1.getHead()), globals);
						else
							// non deterministic choice, therefore, rp makes it degenerate into a deterministic one;
							answer = f1.flatmap(new GenericInternalFunction(this, 0, new object[]{globals}));
					break;
				}
			// No match: under CallXOperatorSymbol the result is an empty stream, a SymbolAtom exp
			// is returned as the answer, and anything else throws UnknownErrorException with exp's
			// text, or "Out of the language" when exp is null.
			if (f1 == KStream.theEmptyStream)
				if (exp == SymbolTableAtoms.CallXOperatorSymbol)
					answer = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					answer = exp;
				else
					throw new UnknownErrorException(exp == null?"Out of the language":(exp).ToString());
			return answer;
		}
	}
}
