/*
 * Implements four rewrite rules over an argument list, with the rule chosen by the closure id
 * given to the constructor. A type paired with zero reduces to the type. An array marker followed
 * by one more dimension becomes a single marker whose dimensions are combined through whatever
 * PlusSymbol is bound to. A method declaration's trailing extra dimensions move into an array
 * marker around its return type. A nested array access followed by more indexes is flattened into
 * one access. Each rule matches args into a frame of bindings, chaining stages through flatmap
 * continuations that re-enter call by label, and then builds its result by looking the bound
 * symbols up in the closure environment extended with that frame.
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

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex
{
	/// <summary>
	/// The environment passed to the base constructor is the env that apply and the build labels in
	/// call extend with a matched frame.
	/// </summary>
	public class CoreStream : ClosureAtom
	{
		/// <summary>
		/// Rule 3 matcher: args must have exactly two elements, the first bound as TypeKeyword and
		/// the second equal by equalp to ZeroAtom. For example, (T 0) yields the frame
		/// {TypeKeyword: T}, while (T 1) or (T) yields the empty stream; on success the frame
		/// itself is returned as the match result.
		/// </summary>
		public Flowable MatchTypeWithZeroDims(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.TypeKeyword, (Flowable)exp.car));
				exp = exp.cdr;
				// The binding is added before the zero check, so a failed check simply discards
				// that frame.
				if (!exp.car.equalp(ReservedAtoms.ZeroAtom))
					return KStream.theEmptyStream;
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Rule 3 result: whatever was bound to TypeKeyword, with the zero dropped.
		/// </summary>
		public Flowable BuildTypeOnly(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.TypeKeyword);
		}
		
		/// <summary>
		/// Rule 2 matcher, first stage: the first argument must be an ArrayMarker form with a type
		/// and one dimension. Each resulting frame goes, with the remaining args, to label 6, which
		/// requires exactly one trailing dimension.
		/// </summary>
		public Flowable MatchNestedArrayMarker(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable matches = MatchArrayMarker(exp.car, frame, env, globals);
				return matches.flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only when exactly one element remains, binding it as Dims2; a rest of (3) binds
		/// Dims2 to 3, while () or (3 4) fails.
		/// </summary>
		public Flowable MatchTrailingDims(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Dims2, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression gives non-null only when exp is a form headed by ArrayMarker;
		/// its cdr is then that form's argument list.
		/// </summary>
		public Flowable MatchArrayMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ArrayMarker)) != null)
				return MatchArrayMarkerArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two arguments, bound in order as TypeKeyword and Dims1; any other count
		/// fails the match.
		/// </summary>
		public Flowable MatchArrayMarkerArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeKeyword, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Dims1, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builds ArrayMarker(TypeKeyword, Plus(Dims1, Dims2)) by applying the values bound to
		/// those symbols; cross with consFunc assembles each argument list from the front onto nil.
		/// For example, ArrayMarker(int, 1) followed by 2 becomes ArrayMarker(int, Plus applied to
		/// (1 2)).
		/// </summary>
		public Flowable BuildMergedArrayMarker(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.ArrayMarker).apply(env.lookupVariable(SymbolCatalog.TypeKeyword).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.PlusSymbol).apply(env.lookupVariable(SymbolCatalog.Dims1).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Dims2).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Rule 1 matcher entry: the first argument must be a ModifiersList form, and its frames
		/// continue at label 4. The full chain is modifiers, then return type, name and a ParamList
		/// form (label 4), then a ThrowsList form (label 3), then exactly body and extra dims
		/// (label 2).
		/// </summary>
		public Flowable MatchMethodDecl(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable matches = MatchModifiersList(exp.car, frame, env, globals);
				return matches.flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds ReturnType and Name from the next two elements and fails with the empty stream if
		/// either is missing, then requires a ParamList form whose frames continue at label 3.
		/// </summary>
		public Flowable MatchMethodDeclHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ReturnType, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Name, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				Flowable matches = MatchParamList(exp.car, cframe, env, globals);
				return matches.flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires a ThrowsList form as the next element and hands its frames, with what follows,
		/// to label 2.
		/// </summary>
		public Flowable MatchMethodDeclThrows(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matches = MatchThrowsList(exp.car, cframe, env, globals);
				return matches.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Final stage: exactly two elements must remain, bound as Body and ExtraDims; any other
		/// count rejects the whole declaration.
		/// </summary>
		public Flowable MatchMethodDeclTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Body, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ExtraDims, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchThrowsList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ThrowsList)) != null)
				return MatchThrowsArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchThrowsArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindThrows(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Throws to a segment covering every remaining element of exp up to nil, so the
		/// throws list may have any length.
		/// </summary>
		public Flowable BindThrows(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Throws, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamList)) != null)
				return MatchParamListArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchParamListArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindParams(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Params is likewise a segment of all remaining ParamList arguments.
		/// </summary>
		public Flowable BindParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Params, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchModifiersList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ModifiersList)) != null)
				return MatchModifiersArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchModifiersArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindModifiers(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Modifiers is likewise a segment of all ModifiersList arguments.
		/// </summary>
		public Flowable BindModifiers(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Modifiers, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Builds MethodDecl(ModifiersList(modifiers...), ArrayMarker(ReturnType, ExtraDims), Name,
		/// ParamList(params...), ThrowsList(throws...), Body). Segment bindings are joined with
		/// appendFunc rather than consFunc, so their elements are spliced in as separate arguments,
		/// and ExtraDims moves from after the body into the return type.
		/// </summary>
		public Flowable BuildMethodDecl(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.MethodDecl).apply(env.lookupVariable(SymbolCatalog.ModifiersList).apply(env.lookupVariable(SymbolCatalog.Modifiers).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ArrayMarker).apply(env.lookupVariable(SymbolCatalog.ReturnType).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ExtraDims).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Name).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ParamList).apply(env.lookupVariable(SymbolCatalog.Params).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.ThrowsList).apply(env.lookupVariable(SymbolCatalog.Throws).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Body).cross(Compound.consFunc, Compound.nil)))))), null, globals);
		}
		
		/// <summary>
		/// Rule 0 matcher: the first argument must be an ArrayAccess form, and its frames continue
		/// at label 0, which binds every remaining arg as Indexes2.
		/// </summary>
		public Flowable MatchArrayAccess(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable matches = MatchArrayAccessHead(exp.car, frame, env, globals);
				return matches.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchArrayAccessRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindIndexes2(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindIndexes2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Indexes2, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchArrayAccessHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ArrayAccess)) != null)
				return MatchArrayAccessArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument of the inner access is the array reference; everything after it,
		/// possibly nothing, becomes Indexes1.
		/// </summary>
		public Flowable MatchArrayAccessArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.ArrayRef, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindIndexes1(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindIndexes1(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.Indexes1, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Builds ArrayAccess(ArrayRef, Indexes1..., Indexes2...). For example, args (ArrayAccess a
		/// i) j k give Indexes1 (i) and Indexes2 (j k), producing ArrayAccess(a i j k).
		/// </summary>
		public Flowable BuildArrayAccess(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.ArrayAccess).apply(env.lookupVariable(SymbolCatalog.ArrayRef).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Indexes1).cross(Compound.appendFunc, env.lookupVariable(SymbolCatalog.Indexes2).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction: label picks the stage, state is the
		/// object array captured when the continuation was created, and arg carries the frame from
		/// the previous stage. Match labels 0, 2, 3, 4 and 6 read state as remaining args, env and
		/// globals; build labels 1, 5 and 7 read only globals and extend the closure env with the
		/// head of arg.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 0:
					result = MatchArrayAccessRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = BuildArrayAccess(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 2:
					result = MatchMethodDeclTail((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 3:
					result = MatchMethodDeclThrows((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 4:
					result = MatchMethodDeclHead((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 5:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = BuildMethodDecl(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 6:
					result = MatchTrailingDims((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 7:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = BuildMergedArrayMarker(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
			}
			// A label outside 0 to 7 leaves result null.
			return result;
		}
		
		/// <summary>
		/// Chooses which rule apply runs: 0 array access, 1 method declaration, 2 array marker
		/// merge, 3 type with zero dims.
		/// </summary>
		private int closureid = 0;
		
		public CoreStream(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the selected rule on args. exp acts as a mode flag: when it is CallXOperator, every
		/// matched frame is built and a stream of results is returned; otherwise only the first
		/// frame is built and its result is returned directly.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frames = null;
			switch (closureid)
			{
				case 3:
					frames = MatchTypeWithZeroDims(args, env, globals);
					// This is a reference comparison with the shared empty-stream instance, which
					// every failing matcher returns.
					if (frames != KStream.theEmptyStream)
						result = BuildTypeOnly(env.adjoin((Frame)(object)frames.getHead()), globals);
					break;
				case 2:
					frames = MatchNestedArrayMarker(args, env, globals);
					if (frames != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
							result = BuildMergedArrayMarker(env.adjoin((Frame)(object)frames.getHead()), globals);
						else
							result = frames.flatmap(new GenericInternalFunction(this, 7, new object[] { globals }));
					}
					break;
				case 1:
					frames = MatchMethodDecl(args, env, globals);
					if (frames != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
							result = BuildMethodDecl(env.adjoin((Frame)(object)frames.getHead()), globals);
						else
							result = frames.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
					}
					break;
				case 0:
					frames = MatchArrayAccess(args, env, globals);
					if (frames != KStream.theEmptyStream)
					{
						if (exp != SymbolCatalog.CallXOperator)
							result = BuildArrayAccess(env.adjoin((Frame)(object)frames.getHead()), globals);
						else
							result = frames.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
					}
					break;
			}
			// No match: under CallXOperator the empty stream signals failure, a symbol exp is
			// returned unchanged, and any other exp raises UnknownErrorException with its text, or
			// with "Out of the language" when it is null.
			if (frames == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			}
			// A closureid outside 0 to 3 leaves frames null, skips the no-match branch and returns
			// null.
			return result;
		}
	}
}
