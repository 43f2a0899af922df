/*
 * Rewrites a list of declarations, given as a segment, by finding a Method form named by InitText,
 * StartText or StopText whose block is a Seq. Each such method gets a new block, and the
 * surrounding declarations are rewritten the same way. One closure class serves four behaviours,
 * chosen by closureid: 3 for Init, 2 for Start, 1 for Stop, and 0 as a fallback that returns the
 * declarations unchanged. For each behaviour a chain of Match methods builds binding frames, where
 * an empty stream means no match and a Frame is one result. Nested patterns continue through
 * numbered labels that call() dispatches on. The Build methods then adjoin a frame to the
 * closure's environment and assemble the output from the values looked up there.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__Bqqmfut_norrerex
{
	/// <summary>
	/// Only closureid and the constructor's environment are stored; all other state moves through
	/// Frame arguments and the object arrays handed to GenericInternalFunction and GenericPromise.
	/// The label written at each continuation site must agree with the matching case in call(), so
	/// renumbering one side without the other silently routes a continuation to the wrong matcher.
	/// </summary>
	public class ModifyAppletDeclarationsFlow : ClosureAtom
	{
		/// <summary>
		/// Accepts exactly two arguments. The first is bound to GenerateIsActiveVarNameSymbol and
		/// the second must be a SegmentAtom holding the declarations. For example (v, seg)
		/// continues into the segment, while (), (v) or (v, seg, z) all give the empty stream,
		/// meaning this rule does not apply.
		/// </summary>
		public Flowable MatchInitArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!ReferenceEquals(exp, Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.GenerateIsActiveVarNameSymbol,exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
// The cdr test rejects a third argument, so the segment must be the last of exactly two arguments.
if(!ReferenceEquals(exp, Compound.nil)&&ReferenceEquals(exp.cdr,Compound.nil))
				return MatchInitSegment(exp.car,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The second argument must already be a SegmentAtom. A plain list, a symbol or any other
		/// atom is rejected rather than converted.
		/// </summary>
		public Flowable MatchInitSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom)
				return MatchInitSegmentValue(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The unwrapped list is passed both as the scan position and as the segment start, so the
		/// S1 prefix begins empty.
		/// </summary>
		public Flowable MatchInitSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals) => MatchInitPrefix(exp,exp,cframe,env,globals);

		/// <summary>
		/// Scans the declaration list from left to right for a position where an Init method
		/// matches. S1 covers the elements from iseg up to the current position. For [a, M, b],
		/// where only M matches, the loop fails at a, advances so that S1 covers [a], then matches
		/// at M; the suffix step later binds S2 to [b]. Later positions are not searched eagerly;
		/// they are queued as a lazy promise.
		/// </summary>
		public Flowable MatchInitPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The frame without S1 is kept so that a resumed scan can bind a fresh S1 segment
			// instead of stacking a second binding on top of this one.
			var tcframe = cframe;
			Flowable r = null;
			// This segment object is bound into the frame and then mutated by setEnd as the scan
			// advances. Because the method returns as soon as a match is found, the bound
			// segment's end stays at the matching position.
			var m = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.S1Symbol,m));
			while(!ReferenceEquals(exp, Compound.nil))
			{
// The matches at this position come first, interleaved with a promise for label 19. When forced,
// that promise restarts this scan at exp.cdr with the saved frame, so several Init methods in one
// list each yield a candidate frame.
if((r = MatchInitMethodAt(exp,cframe,env,globals)) != KStream.theEmptyStream)
					return r.interleave(new GenericPromise(this, 19, new object [] { exp, iseg, tcframe,env,globals }));
				exp = exp.cdr;
				// Moving the end after advancing keeps S1 equal to exactly the elements skipped so
				// far.
				m.setEnd(exp);
			}
			// Reached only when exp is nil, where MatchInitMethodAt returns the empty stream, so a
			// list with no matching method yields no match.
			return MatchInitMethodAt(exp,cframe,env,globals);
		}
		/// <summary>
		/// Matches the element at the current position as an Init method. Every frame this produces
		/// is passed through label 18 together with exp.cdr, which binds that remainder as the S2
		/// suffix.
		/// </summary>
		public Flowable MatchInitMethodAt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
if(!ReferenceEquals(exp, Compound.nil))
				return MatchInitMethod(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 18, new object [] { exp.cdr,env,globals }));
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchInitSuffix(Compound exp, Frame cframe, Environment env, Globals globals) => BindInitSuffix(exp,exp,cframe,env,globals);

		/// <summary>
		/// Assigning to cframe only rebinds the parameter. The value returned is the frame extended
		/// with S2, a segment running from exp to the end of the list.
		/// </summary>
		public Flowable BindInitSuffix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(SymbolNames.S2Symbol,new SegmentAtom(exp, Compound.nil)));

		/// <summary>
		/// A non-null result from wfeFunctorCheckExpression is used as the Method form itself. Its
		/// cdr holds the method's parts; a null result means the element is not a Method form.
		/// </summary>
		public Flowable MatchInitMethod(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = ((Sexp) (WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.MethodSymbol)))) != null)
				return MatchInitMethodParts(((Compound) (exp)).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The parts must start with a name equal (by equalp) to InitText, followed by a Void form.
		/// Each frame from matching Void continues through label 17 with the parts after it.
		/// </summary>
		public Flowable MatchInitMethodParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!ReferenceEquals(exp, Compound.nil)&&exp.car.equalp(AtomConstants.InitText))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
// A Method form that ends right after its name has no return-type slot and is rejected.
if(!ReferenceEquals(exp, Compound.nil))
				return MatchInitVoid(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 17, new object [] { exp.cdr,env,globals }));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The element after Void must be an ArgsKeyword form. Matching frames continue through
		/// label 16 with everything after it, which is the block followed by the modifiers.
		/// </summary>
		public Flowable MatchInitAfterVoid(Compound exp, Frame cframe, Environment env, Globals globals)
		{
if(!ReferenceEquals(exp, Compound.nil))
				return MatchInitArgsKeyword(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 16, new object [] { exp.cdr,env,globals }));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the next part, whatever its shape, as Block; it is only inspected later, in
		/// BuildInitBlock. The remaining parts are then searched for modifiers. A method missing
		/// its block slot is rejected.
		/// </summary>
		public Flowable MatchInitBlockAndModifiers(Compound exp, Frame cframe, Environment env, Globals globals)
		{
if(!ReferenceEquals(exp, Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.BlockSymbol,exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// The modifier list is passed as both scan position and start, so Mods1 begins as an
			// empty prefix.
			return MatchInitModifiersPrefix(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Applies the same lazy prefix scan as MatchInitPrefix to the modifiers, looking for a
		/// Public form. Mods1 is the modifiers before it; label 15 resumes the scan past it and
		/// label 14 binds the rest. A method whose modifiers contain no Public() form therefore
		/// produces no match at all.
		/// </summary>
		public Flowable MatchInitModifiersPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			var tcframe = cframe;
			Flowable r = null;
			var m = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.Mods1Symbol,m));
			while(!ReferenceEquals(exp, Compound.nil))
			{
if((r = MatchInitModifierAt(exp,cframe,env,globals)) != KStream.theEmptyStream)
					return r.interleave(new GenericPromise(this, 15, new object [] { exp, iseg, tcframe,env,globals }));
				exp = exp.cdr;
				m.setEnd(exp);
			}
			return MatchInitModifierAt(exp,cframe,env,globals);
		}
		/// <summary>
		/// Matches a Public form at the current modifier position; label 14 then binds the
		/// modifiers after it as Rest.
		/// </summary>
		public Flowable MatchInitModifierAt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
if(!ReferenceEquals(exp, Compound.nil))
				return MatchInitPublic(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 14, new object [] { exp.cdr,env,globals }));
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchInitModifiersRest(Compound exp, Frame cframe, Environment env, Globals globals) => BindInitModifiersRest(exp,exp,cframe,env,globals);

		/// <summary>
		/// Binds Rest to the segment from exp to the end. Rest may be empty, as when Public() is
		/// the last modifier.
		/// </summary>
		public Flowable BindInitModifiersRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(SymbolNames.RestSymbol,new SegmentAtom(exp,Compound.nil)));

		/// <summary>
		/// Only a Public form counts. Other modifier forms are skipped by the surrounding scan and
		/// end up inside Mods1 or Rest.
		/// </summary>
		public Flowable MatchInitPublic(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = ((Sexp) (WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.PublicSymbol)))) != null)
				return MatchInitPublicEmpty(((Compound) (exp)).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires Public with no arguments. Returning the frame itself hands back a one-result
		/// stream, while any argument gives the empty stream.
		/// </summary>
		public Flowable MatchInitPublicEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
if(ReferenceEquals(exp, Compound.nil))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// ArgsKeyword must appear with no arguments, so only methods with an empty parameter form
		/// are rewritten.
		/// </summary>
		public Flowable MatchInitArgsKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = ((Sexp) (WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.ArgsKeywordSymbol)))) != null)
				return MatchInitArgsKeywordEmpty(((Compound) (exp)).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchInitArgsKeywordEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
if(ReferenceEquals(exp, Compound.nil))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Void must appear with no arguments. Together with the empty ArgsKeyword check, this
		/// restricts the rule to methods with that exact signature shape.
		/// </summary>
		public Flowable MatchInitVoid(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = ((Sexp) (WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.VoidSymbol)))) != null)
				return MatchInitVoidEmpty(((Compound) (exp)).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchInitVoidEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(ReferenceEquals(exp, Compound.nil))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Builds Segment(X ++ [Y] ++ Z) from the bound values. X and Z apply whatever
		/// ModifyAppletDeclarationsSymbol names to (GenerateIsActiveVarName, S1) and
		/// (GenerateIsActiveVarName, S2), so the prefix and suffix are rewritten in turn. Y
		/// rebuilds the Method form as (InitText, Void(), ArgsKeyword(), new block, Mods1...,
		/// Public(), Rest...). Crossing with consFunc prepends one element, while appendFunc
		/// splices in a whole list, which keeps the order of the modifiers.
		/// </summary>
		public Flowable BuildInitResult(Environment env, Globals globals) => env.lookupVariable(SymbolNames.SegmentSymbol).apply(env.lookupVariable(SymbolNames.ModifyAppletDeclarationsSymbol).apply(env.lookupVariable(SymbolNames.GenerateIsActiveVarNameSymbol).cross(Compound.consFunc,env.lookupVariable(SymbolNames.S1Symbol).cross(Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross(Compound.appendFunc,env.lookupVariable(SymbolNames.MethodSymbol).apply(AtomConstants.InitText.cross(Compound.consFunc,env.lookupVariable(SymbolNames.VoidSymbol).apply((Compound)Compound.nil,(Flowable)null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolNames.ArgsKeywordSymbol).apply((Compound)Compound.nil,(Flowable)null,globals).cross(Compound.consFunc,BuildInitBlock(env,globals).cross(Compound.consFunc,env.lookupVariable(SymbolNames.Mods1Symbol).cross(Compound.appendFunc,env.lookupVariable(SymbolNames.PublicSymbol).apply((Compound)Compound.nil,(Flowable)null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolNames.RestSymbol).cross(Compound.appendFunc,(Flowable)Compound.nil))))))),(Flowable)null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolNames.ModifyAppletDeclarationsSymbol).apply(env.lookupVariable(SymbolNames.GenerateIsActiveVarNameSymbol).cross(Compound.consFunc,env.lookupVariable(SymbolNames.S2Symbol).cross(Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross(Compound.appendFunc,(Flowable)Compound.nil))),(Flowable)null,globals);

		/// <summary>
		/// Replaces the block only when it is a Seq form. Any other block is returned unchanged
		/// through the X binding. The Seq branch appends three statements after the existing Stats:
		/// an Assign from Dot(This(), BackColorText) and Dot(Id(ColorText), LightGrayText), and two
		/// AddAssign statements attaching New(Call(Dot(Id(SystemText), EventHandlerText),
		/// Param(...))) to This.LoadText and This.DisposedText.
		/// </summary>
		public Flowable BuildInitBlock(Environment env, Globals globals)
		{
			// The Block binding is read as a stream and only its head is used as the expression to
			// inspect.
			Sexp exp = env.lookupVariable(SymbolNames.BlockSymbol).getHead();
			Flowable r = null;
			Frame cframe = PairFrame.nil;
// The match uses a fresh empty frame, and its head frame is adjoined to env so that Stats can be
// looked up alongside the outer bindings.
if((r = MatchInitBlockSeq(exp,cframe,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)r.getHead());
				// Each handler is Dot(This(), RenameIfNeeded(...)) with the arguments:
				// CurrentClassName string-appended with StartEventHandlerText (or
				// StopEventHandlerText for the Disposed statement), then MethodName, then
				// CurrentClassName + DotText + CurrentClassName + the same handler text, then
				// ZeroInteger. Param takes that Dot and a second ZeroInteger.
				return env.lookupVariable(SymbolNames.SeqSymbol).apply(env.lookupVariable(SymbolNames.StatsSymbol).cross(Compound.appendFunc,env.lookupVariable(SymbolNames.AssignSymbol).apply(env.lookupVariable(SymbolNames.DotSymbol).apply(env.lookupVariable(SymbolNames.ThisSymbol).apply((Compound)Compound.nil,(Flowable)null,globals).cross(Compound.consFunc,AtomConstants.BackColorText.cross(Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolNames.DotSymbol).apply(env.lookupVariable(SymbolNames.IdSymbol).apply(AtomConstants.ColorText.cross(Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,AtomConstants.LightGrayText.cross(Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross(Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolNames.AddAssignSymbol).apply(env.lookupVariable(SymbolNames.DotSymbol).apply(env.lookupVariable(SymbolNames.ThisSymbol).apply((Compound)Compound.nil,(Flowable)null,globals).cross(Compound.consFunc,AtomConstants.LoadText.cross(Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolNames.NewSymbol).apply(env.lookupVariable(SymbolNames.CallSymbol).apply(env.lookupVariable(SymbolNames.DotSymbol).apply(env.lookupVariable(SymbolNames.IdSymbol).apply(AtomConstants.SystemText.cross(Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,AtomConstants.EventHandlerText.cross(Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolNames.ParamSymbol).apply(env.lookupVariable(SymbolNames.DotSymbol).apply(env.lookupVariable(SymbolNames.ThisSymbol).apply((Compound)Compound.nil,(Flowable)null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolNames.RenameIfNeededSymbol).apply(env.lookupVariable(SymbolNames.StringAppendSymbol).apply(env.lookupVariable(SymbolNames.CurrentClassNameSymbol).cross(Compound.consFunc,AtomConstants.StartEventHandlerText.cross(Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolNames.MethodNameSymbol).cross(Compound.consFunc,env.lookupVariable(SymbolNames.StringAppendSymbol).apply(env.lookupVariable(SymbolNames.CurrentClassNameSymbol).cross(Compound.consFunc,AtomConstants.DotText.cross(Compound.consFunc,env.lookupVariable(SymbolNames.CurrentClassNameSymbol).cross(Compound.consFunc,AtomConstants.StartEventHandlerText.cross(Compound.consFunc,(Flowable)Compound.nil)))),(Flowable)null,globals).cross(Compound.consFunc,AtomConstants.ZeroInteger.cross(Compound.consFunc,(Flowable)Compound.nil)))),(Flowable)null,globals).cross(Compound.consFunc,AtomConstants.ZeroInteger.cross(Compound.consFunc,(Flowable)Compound.nil))),(Flowable)null,globals).cross(Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross(Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolNames.AddAssignSymbol).apply(env.lookupVariable(SymbolNames.DotSymbol).apply(env.lookupVariable(SymbolNames.ThisSymbol).apply((Compound)Compound.nil,(Flowable)null,globals).cross(Compound.consFunc,AtomConstants.DisposedText.cross(Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolNames.NewSymbol).apply(env.lookupVariable(SymbolNames.CallSymbol).apply(env.lookupVariable(SymbolNames.DotSymbol).apply(env.lookupVariable(SymbolNames.IdSymbol).apply(AtomConstants.SystemText.cross(Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,AtomConstants.EventHandlerText.cross(Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolNames.ParamSymbol).apply(env.lookupVariable(SymbolNames.DotSymbol).apply(env.lookupVariable(SymbolNames.ThisSymbol).apply((Compound)Compound.nil,(Flowable)null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolNames.RenameIfNeededSymbol).apply(env.lookupVariable(SymbolNames.StringAppendSymbol).apply(env.lookupVariable(SymbolNames.CurrentClassNameSymbol).cross(Compound.consFunc,AtomConstants.StopEventHandlerText.cross(Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolNames.MethodNameSymbol).cross(Compound.consFunc,env.lookupVariable(SymbolNames.StringAppendSymbol).apply(env.lookupVariable(SymbolNames.CurrentClassNameSymbol).cross(Compound.consFunc,AtomConstants.DotText.cross(Compound.consFunc,env.lookupVariable(SymbolNames.CurrentClassNameSymbol).cross(Compound.consFunc,AtomConstants.StopEventHandlerText.cross(Compound.consFunc,(Flowable)Compound.nil)))),(Flowable)null,globals).cross(Compound.consFunc,AtomConstants.ZeroInteger.cross(Compound.consFunc,(Flowable)Compound.nil)))),(Flowable)null,globals).cross(Compound.consFunc,AtomConstants.ZeroInteger.cross(Compound.consFunc,(Flowable)Compound.nil))),(Flowable)null,globals).cross(Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross(Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross(Compound.consFunc,(Flowable)Compound.nil)))),(Flowable)null,globals);
			}
else if((r = BindInitBlockAsIs(exp,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				// The fallback binds the whole block as X and returns it untouched.
				env = env.adjoin((Frame)r.getHead());
				return env.lookupVariable(SymbolNames.XSymbol);
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Always succeeds and binds expr as X, so in BuildInitBlock any non-Seq block takes this
		/// branch.
		/// </summary>
		public Flowable BindInitBlockAsIs(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolNames.XSymbol,expr));
			return cframe;
		}
		/// <summary>
		/// Matches Seq and passes its statements on to be bound as one segment.
		/// </summary>
		public Flowable MatchInitBlockSeq(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = ((Sexp) (WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.SeqSymbol)))) != null)
				return MatchInitBlockStats(((Compound) (exp)).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchInitBlockStats(Compound exp, Frame cframe, Environment env, Globals globals) => BindInitBlockStats(exp,exp,cframe,env,globals);

		/// <summary>
		/// Stats covers every statement of the Seq, which may be none, so an empty Seq still gets
		/// the appended statements.
		/// </summary>
		public Flowable BindInitBlockStats(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(SymbolNames.StatsSymbol,new SegmentAtom(exp, Compound.nil)));

		/// <summary>
		/// Matches the Start arguments in the same way as MatchInitArguments. Its continuations use
		/// labels 12, 11, 10, 9, 8 and 7 in place of 19 through 14.
		/// </summary>
		public Flowable MatchStartArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!ReferenceEquals(exp, Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.GenerateIsActiveVarNameSymbol,exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
if(!ReferenceEquals(exp, Compound.nil)&&ReferenceEquals(exp.cdr,Compound.nil))
				return MatchStartSegment(exp.car,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchStartSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom)
				return MatchStartSegmentValue(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchStartSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals) => MatchStartPrefix(exp,exp,cframe,env,globals);

		/// <summary>
		/// Applies the same prefix scan as MatchInitPrefix, testing for a Start method. Label 12
		/// resumes the scan at the next position with the S1-free frame.
		/// </summary>
		public Flowable MatchStartPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			var tcframe = cframe;
			Flowable r = null;
			var m = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.S1Symbol,m));
			while(!ReferenceEquals(exp, Compound.nil))
			{
// Results at this position come before the promised results from later positions.
if((r = MatchStartMethodAt(exp,cframe,env,globals)) != KStream.theEmptyStream)
					return r.interleave(new GenericPromise(this, 12, new object [] { exp, iseg, tcframe,env,globals }));
				exp = exp.cdr;
				m.setEnd(exp);
			}
			return MatchStartMethodAt(exp,cframe,env,globals);
		}
		/// <summary>
		/// Frames from the method match go through label 11, which binds exp.cdr as S2.
		/// </summary>
		public Flowable MatchStartMethodAt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
if(!ReferenceEquals(exp, Compound.nil))
				return MatchStartMethod(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 11, new object [] { exp.cdr,env,globals }));
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchStartSuffix(Compound exp, Frame cframe, Environment env, Globals globals) => BindStartSuffix(exp,exp,cframe,env,globals);

		public Flowable BindStartSuffix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(SymbolNames.S2Symbol,new SegmentAtom(exp,Compound.nil)));

		public Flowable MatchStartMethod(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = ((Sexp) (WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.MethodSymbol)))) != null)
				return MatchStartMethodParts(((Compound) (exp)).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The method name must equal StartText. The rest of the signature check matches the Init
		/// chain, via labels 10 and 9.
		/// </summary>
		public Flowable MatchStartMethodParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(!ReferenceEquals(exp, Compound.nil)&&exp.car.equalp(AtomConstants.StartText))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
if(!ReferenceEquals(exp, Compound.nil))
				return MatchStartVoid(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 10, new object [] { exp.cdr,env,globals }));
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchStartAfterVoid(Compound exp, Frame cframe, Environment env, Globals globals)
		{
if(!ReferenceEquals(exp, Compound.nil))
				return MatchStartArgsKeyword(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 9, new object [] { exp.cdr,env,globals }));
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds Block and scans the remaining parts for Public(), with label 8 resuming and label
		/// 7 binding Rest.
		/// </summary>
		public Flowable MatchStartBlockAndModifiers(Compound exp, Frame cframe, Environment env, Globals globals)
		{
if(!ReferenceEquals(exp, Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.BlockSymbol,exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return MatchStartModifiersPrefix(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Mods1 grows as non-Public modifiers are skipped, following the same setEnd rule as the
		/// declaration scan.
		/// </summary>
		public Flowable MatchStartModifiersPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			var tcframe = cframe;
			Flowable r = null;
			var m = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.Mods1Symbol,m));
			while(!ReferenceEquals(exp, Compound.nil))
			{
if((r = MatchStartModifierAt(exp,cframe,env,globals)) != KStream.theEmptyStream)
					return r.interleave(new GenericPromise(this, 8, new object [] { exp, iseg, tcframe,env,globals }));
				exp = exp.cdr;
				m.setEnd(exp);
			}
			return MatchStartModifierAt(exp,cframe,env,globals);
		}
		public Flowable MatchStartModifierAt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
if(!ReferenceEquals(exp, Compound.nil))
				return MatchStartPublic(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 7, new object [] { exp.cdr,env,globals }));
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchStartModifiersRest(Compound exp, Frame cframe, Environment env, Globals globals) => BindStartModifiersRest(exp,exp,cframe,env,globals);

		public Flowable BindStartModifiersRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(SymbolNames.RestSymbol,new SegmentAtom(exp,Compound.nil)));

		public Flowable MatchStartPublic(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = ((Sexp) (WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.PublicSymbol)))) != null)
				return MatchStartPublicEmpty(((Compound) (exp)).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchStartPublicEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
if(ReferenceEquals(exp, Compound.nil))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchStartArgsKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = ((Sexp) (WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.ArgsKeywordSymbol)))) != null)
				return MatchStartArgsKeywordEmpty(((Compound) (exp)).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchStartArgsKeywordEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(ReferenceEquals(exp, Compound.nil))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Only an argument-free Void form is accepted here.
		/// </summary>
		public Flowable MatchStartVoid(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = ((Sexp) (WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.VoidSymbol)))) != null)
				return MatchStartVoidEmpty(((Compound) (exp)).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchStartVoidEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(ReferenceEquals(exp, Compound.nil))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same output shape as BuildInitResult, but the rebuilt method keeps StartText as its name
		/// and takes its block from BuildStartBlock. For example, with GenerateIsActiveVarName v
		/// and declarations [f, Method(StartText, Void(), ArgsKeyword(), Seq(s1), Public()), g],
		/// this gives Segment(MAD(v,[f]) ++ [Method(StartText, Void(), ArgsKeyword(),
		/// Seq(Assign(Id(v), True()), s1), Public())] ++ MAD(v,[g])), where MAD stands for the
		/// ModifyAppletDeclarationsSymbol value.
		/// </summary>
		public Flowable BuildStartResult(Environment env, Globals globals) => env.lookupVariable(SymbolNames.SegmentSymbol).apply(env.lookupVariable(SymbolNames.ModifyAppletDeclarationsSymbol).apply(env.lookupVariable(SymbolNames.GenerateIsActiveVarNameSymbol).cross(Compound.consFunc,env.lookupVariable(SymbolNames.S1Symbol).cross(Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross(Compound.appendFunc,env.lookupVariable(SymbolNames.MethodSymbol).apply(AtomConstants.StartText.cross(Compound.consFunc,env.lookupVariable(SymbolNames.VoidSymbol).apply((Compound)Compound.nil,(Flowable)null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolNames.ArgsKeywordSymbol).apply((Compound)Compound.nil,(Flowable)null,globals).cross(Compound.consFunc,BuildStartBlock(env,globals).cross(Compound.consFunc,env.lookupVariable(SymbolNames.Mods1Symbol).cross(Compound.appendFunc,env.lookupVariable(SymbolNames.PublicSymbol).apply((Compound)Compound.nil,(Flowable)null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolNames.RestSymbol).cross(Compound.appendFunc,(Flowable)Compound.nil))))))),(Flowable)null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolNames.ModifyAppletDeclarationsSymbol).apply(env.lookupVariable(SymbolNames.GenerateIsActiveVarNameSymbol).cross(Compound.consFunc,env.lookupVariable(SymbolNames.S2Symbol).cross(Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross(Compound.appendFunc,(Flowable)Compound.nil))),(Flowable)null,globals);

		/// <summary>
		/// A Seq block gets Assign(Id(GenerateIsActiveVarName), True()) placed before its existing
		/// statements. Any other block is returned as it is.
		/// </summary>
		public Flowable BuildStartBlock(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolNames.BlockSymbol).getHead();
			Flowable r = null;
			Frame cframe = PairFrame.nil;
if((r = MatchStartBlockSeq(exp,cframe,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)r.getHead());
				// The assignment is consed in front and Stats is appended after it, so it becomes
				// the first statement of the new Seq.
				return env.lookupVariable(SymbolNames.SeqSymbol).apply(env.lookupVariable(SymbolNames.AssignSymbol).apply(env.lookupVariable(SymbolNames.IdSymbol).apply(env.lookupVariable(SymbolNames.GenerateIsActiveVarNameSymbol).cross(Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolNames.TrueSymbol).apply((Compound)Compound.nil,(Flowable)null,globals).cross(Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolNames.StatsSymbol).cross(Compound.appendFunc,(Flowable)Compound.nil)),(Flowable)null,globals);
			}
else if((r = BindStartBlockAsIs(exp,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)r.getHead());
				return env.lookupVariable(SymbolNames.XSymbol);
			}
			else
				return Globals.FALSE;
		}
		/// <summary>
		/// Binds the unmatched block as X so it can be returned unchanged.
		/// </summary>
		public Flowable BindStartBlockAsIs(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolNames.XSymbol,expr));
			return cframe;
		}
		public Flowable MatchStartBlockSeq(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = ((Sexp) (WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.SeqSymbol)))) != null)
				return MatchStartBlockStats(((Compound) (exp)).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchStartBlockStats(Compound exp, Frame cframe, Environment env, Globals globals) => BindStartBlockStats(exp,exp,cframe,env,globals);

		public Flowable BindStartBlockStats(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(SymbolNames.StatsSymbol,new SegmentAtom(exp, Compound.nil)));

		/// <summary>
		/// Matches the Stop arguments with the same two-argument rule. Its continuations use labels
		/// 5 down to 0.
		/// </summary>
		public Flowable MatchStopArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (!ReferenceEquals(exp, Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.GenerateIsActiveVarNameSymbol,exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
if(!ReferenceEquals(exp, Compound.nil)&&ReferenceEquals(exp.cdr,Compound.nil))
				return MatchStopSegment(exp.car,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchStopSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom)
				return MatchStopSegmentValue(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchStopSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals) => MatchStopPrefix(exp,exp,cframe,env,globals);

		/// <summary>
		/// Applies the same lazy prefix scan, testing for a Stop method. Label 5 resumes at the
		/// next position and label 4 binds S2.
		/// </summary>
		public Flowable MatchStopPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			var tcframe = cframe;
			Flowable r = null;
			var m = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.S1Symbol,m));
			while(!ReferenceEquals(exp, Compound.nil))
			{
if((r = MatchStopMethodAt(exp,cframe,env,globals)) != KStream.theEmptyStream)
					return r.interleave(new GenericPromise(this, 5, new object [] { exp, iseg, tcframe,env,globals }));
				exp = exp.cdr;
				m.setEnd(exp);
			}
			return MatchStopMethodAt(exp,cframe,env,globals);
		}
		public Flowable MatchStopMethodAt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
if(!ReferenceEquals(exp, Compound.nil))
				return MatchStopMethod(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 4, new object [] { exp.cdr,env,globals }));
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchStopSuffix(Compound exp, Frame cframe, Environment env, Globals globals) => BindStopSuffix(exp,exp,cframe,env,globals);

		public Flowable BindStopSuffix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(SymbolNames.S2Symbol,new SegmentAtom(exp,Compound.nil)));

		public Flowable MatchStopMethod(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = ((Sexp) (WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.MethodSymbol)))) != null)
				return MatchStopMethodParts(((Compound) (exp)).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The method name must equal StopText. Labels 3 and 2 then check Void() and ArgsKeyword()
		/// in order.
		/// </summary>
		public Flowable MatchStopMethodParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
if(!ReferenceEquals(exp, Compound.nil)&&exp.car.equalp(AtomConstants.StopText))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
if(!ReferenceEquals(exp, Compound.nil))
				return MatchStopVoid(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 3, new object [] { exp.cdr,env,globals }));
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchStopAfterVoid(Compound exp, Frame cframe, Environment env, Globals globals)
		{
if(!ReferenceEquals(exp, Compound.nil))
				return MatchStopArgsKeyword(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 2, new object [] { exp.cdr,env,globals }));
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds Block and starts the modifier scan, which uses labels 1 and 0.
		/// </summary>
		public Flowable MatchStopBlockAndModifiers(Compound exp, Frame cframe, Environment env, Globals globals)
		{
if(!ReferenceEquals(exp, Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.BlockSymbol,exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return MatchStopModifiersPrefix(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// As in the other modifier scans, the first Public() found gives the head result, and
		/// later ones come only from the promise.
		/// </summary>
		public Flowable MatchStopModifiersPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			var tcframe = cframe;
			Flowable r = null;
			var m = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.Mods1Symbol,m));
			while(!ReferenceEquals(exp, Compound.nil))
			{
if((r = MatchStopModifierAt(exp,cframe,env,globals)) != KStream.theEmptyStream)
					return r.interleave(new GenericPromise(this, 1, new object [] { exp, iseg, tcframe,env,globals }));
				exp = exp.cdr;
				m.setEnd(exp);
			}
			return MatchStopModifierAt(exp,cframe,env,globals);
		}
		public Flowable MatchStopModifierAt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
if(!ReferenceEquals(exp, Compound.nil))
				return MatchStopPublic(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 0, new object [] { exp.cdr,env,globals }));
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchStopModifiersRest(Compound exp, Frame cframe, Environment env, Globals globals) => BindStopModifiersRest(exp,exp,cframe,env,globals);

		public Flowable BindStopModifiersRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(SymbolNames.RestSymbol,new SegmentAtom(exp,Compound.nil)));

		public Flowable MatchStopPublic(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = ((Sexp) (WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.PublicSymbol)))) != null)
				return MatchStopPublicEmpty(((Compound) (exp)).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchStopPublicEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
if(ReferenceEquals(exp, Compound.nil))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchStopArgsKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = ((Sexp) (WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.ArgsKeywordSymbol)))) != null)
				return MatchStopArgsKeywordEmpty(((Compound) (exp)).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchStopArgsKeywordEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
if(ReferenceEquals(exp, Compound.nil))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchStopVoid(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = ((Sexp) (WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.VoidSymbol)))) != null)
				return MatchStopVoidEmpty(((Compound) (exp)).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchStopVoidEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(ReferenceEquals(exp, Compound.nil))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same output shape as the Init and Start builders, with StopText as the rebuilt method's
		/// name and BuildStopBlock supplying its body.
		/// </summary>
		public Flowable BuildStopResult(Environment env, Globals globals) => env.lookupVariable(SymbolNames.SegmentSymbol).apply(env.lookupVariable(SymbolNames.ModifyAppletDeclarationsSymbol).apply(env.lookupVariable(SymbolNames.GenerateIsActiveVarNameSymbol).cross(Compound.consFunc,env.lookupVariable(SymbolNames.S1Symbol).cross(Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross(Compound.appendFunc,env.lookupVariable(SymbolNames.MethodSymbol).apply(AtomConstants.StopText.cross(Compound.consFunc,env.lookupVariable(SymbolNames.VoidSymbol).apply((Compound)Compound.nil,(Flowable)null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolNames.ArgsKeywordSymbol).apply((Compound)Compound.nil,(Flowable)null,globals).cross(Compound.consFunc,BuildStopBlock(env,globals).cross(Compound.consFunc,env.lookupVariable(SymbolNames.Mods1Symbol).cross(Compound.appendFunc,env.lookupVariable(SymbolNames.PublicSymbol).apply((Compound)Compound.nil,(Flowable)null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolNames.RestSymbol).cross(Compound.appendFunc,(Flowable)Compound.nil))))))),(Flowable)null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolNames.ModifyAppletDeclarationsSymbol).apply(env.lookupVariable(SymbolNames.GenerateIsActiveVarNameSymbol).cross(Compound.consFunc,env.lookupVariable(SymbolNames.S2Symbol).cross(Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross(Compound.appendFunc,(Flowable)Compound.nil))),(Flowable)null,globals);

		/// <summary>
		/// A Seq block gets Assign(Id(GenerateIsActiveVarName), False()) added after its existing
		/// statements, which is the opposite position to the Start rule's assignment. Any other
		/// block is returned unchanged.
		/// </summary>
		public Flowable BuildStopBlock(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(SymbolNames.BlockSymbol).getHead();
			Flowable r = null;
			Frame cframe = PairFrame.nil;
if((r = MatchStopBlockSeq(exp,cframe,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)r.getHead());
				// Stats is appended first and the assignment is consed after it, so it becomes the
				// last statement.
				return env.lookupVariable(SymbolNames.SeqSymbol).apply(env.lookupVariable(SymbolNames.StatsSymbol).cross(Compound.appendFunc,env.lookupVariable(SymbolNames.AssignSymbol).apply(env.lookupVariable(SymbolNames.IdSymbol).apply(env.lookupVariable(SymbolNames.GenerateIsActiveVarNameSymbol).cross(Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolNames.FalseSymbol).apply((Compound)Compound.nil,(Flowable)null,globals).cross(Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross(Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals);
			}
else if((r = BindStopBlockAsIs(exp,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)r.getHead());
				return env.lookupVariable(SymbolNames.XSymbol);
			}
			else
				return Globals.FALSE;
		}
		public Flowable BindStopBlockAsIs(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolNames.XSymbol,expr));
			return cframe;
		}
		public Flowable MatchStopBlockSeq(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = ((Sexp) (WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.SeqSymbol)))) != null)
				return MatchStopBlockStats(((Compound) (exp)).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchStopBlockStats(Compound exp, Frame cframe, Environment env, Globals globals) => BindStopBlockStats(exp,exp,cframe,env,globals);

		public Flowable BindStopBlockStats(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(SymbolNames.StatsSymbol,new SegmentAtom(exp, Compound.nil)));

		/// <summary>
		/// The fallback accepts any two arguments, with no SegmentAtom check. It binds the first as
		/// GenerateIsActiveVarName and the second as AppletDeclarations; any other count gives the
		/// empty stream.
		/// </summary>
		public Flowable MatchDefaultArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
if(exp.Length()==2)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.GenerateIsActiveVarNameSymbol,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolNames.AppletDeclarationsSymbol,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Returns the declarations argument exactly as it was given.
		/// </summary>
		public Flowable BuildDefaultResult(Environment env, Globals globals) => env.lookupVariable(SymbolNames.AppletDeclarationsSymbol);

		/// <summary>
		/// Resumes a continuation by label. For flatmap labels the state is {remaining list, env,
		/// globals} and arg is the frame just produced. For promise labels 1, 5, 8, 12, 15 and 19
		/// the state is {position, segment start, frame without prefix binding, env, globals}, arg
		/// is unused, and the scan restarts at the position's cdr.
		/// </summary>
		public override Flowable call(int label, object [] state, Sexp arg)
		{
			Flowable R__ = null;
			switch(label)
			{
				case 0:
					// Label 0 binds Rest after a matched Public() in a Stop method.
					R__ = MatchStopModifiersRest((Compound) state [0],(Frame) arg,(Environment) state [1],(Globals) state [2]);
					break;
				case 1:
					// Label 1 resumes the Stop modifier scan one element further along.
					R__ = MatchStopModifiersPrefix(((Compound) (state [0])).cdr,(Compound) state [1],(Frame) state [2],(Environment) state [3],(Globals) state [4]);
					break;
				case 2:
					R__ = MatchStopBlockAndModifiers((Compound) state [0],(Frame) arg,(Environment) state [1],(Globals) state [2]);
					break;
				case 3:
					R__ = MatchStopAfterVoid((Compound) state [0],(Frame) arg,(Environment) state [1],(Globals) state [2]);
					break;
				case 4:
					R__ = MatchStopSuffix((Compound) state [0],(Frame) arg,(Environment) state [1],(Globals) state [2]);
					break;
				case 5:
					R__ = MatchStopPrefix(((Compound) (state [0])).cdr,(Compound) state [1],(Frame) state [2],(Environment) state [3],(Globals) state [4]);
					break;
				case 6:
					// Labels 6, 13 and 20 carry only globals. They adjoin the frame's head to the
					// closure's own env, store it in the static InternalFunction.addjoinresult,
					// and then build one result per frame.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					R__ = BuildStopResult(InternalFunction.addjoinresult,(Globals) state [0]);
					break;
				case 7:
					R__ = MatchStartModifiersRest((Compound) state [0],(Frame) arg,(Environment) state [1],(Globals) state [2]);
					break;
				case 8:
					R__ = MatchStartModifiersPrefix(((Compound) (state [0])).cdr,(Compound) state [1],(Frame) state [2],(Environment) state [3],(Globals) state [4]);
					break;
				case 9:
					R__ = MatchStartBlockAndModifiers((Compound) state [0],(Frame) arg,(Environment) state [1],(Globals) state [2]);
					break;
				case 10:
					R__ = MatchStartAfterVoid((Compound) state [0],(Frame) arg,(Environment) state [1],(Globals) state [2]);
					break;
				case 11:
					R__ = MatchStartSuffix((Compound) state [0],(Frame) arg,(Environment) state [1],(Globals) state [2]);
					break;
				case 12:
					R__ = MatchStartPrefix(((Compound) (state [0])).cdr,(Compound) state [1],(Frame) state [2],(Environment) state [3],(Globals) state [4]);
					break;
				case 13:
					// Label 13 is the Start counterpart of label 6 and builds through
					// BuildStartResult.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					R__ = BuildStartResult(InternalFunction.addjoinresult,(Globals) state [0]);
					break;
				case 14:
					R__ = MatchInitModifiersRest((Compound) state [0],(Frame) arg,(Environment) state [1],(Globals) state [2]);
					break;
				case 15:
					// Label 15 resumes the Init modifier scan past the current position.
					R__ = MatchInitModifiersPrefix(((Compound) (state [0])).cdr,(Compound) state [1],(Frame) state [2],(Environment) state [3],(Globals) state [4]);
					break;
				case 16:
					R__ = MatchInitBlockAndModifiers((Compound) state [0],(Frame) arg,(Environment) state [1],(Globals) state [2]);
					break;
				case 17:
					R__ = MatchInitAfterVoid((Compound) state [0],(Frame) arg,(Environment) state [1],(Globals) state [2]);
					break;
				case 18:
					R__ = MatchInitSuffix((Compound) state [0],(Frame) arg,(Environment) state [1],(Globals) state [2]);
					break;
				case 19:
					// Label 19 resumes the Init declaration scan past the current position.
					R__ = MatchInitPrefix(((Compound) (state [0])).cdr,(Compound) state [1],(Frame) state [2],(Environment) state [3],(Globals) state [4]);
					break;
				case 20:
					// Label 20 is the Init counterpart of labels 6 and 13 and builds through
					// BuildInitResult.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					R__ = BuildInitResult(InternalFunction.addjoinresult,(Globals) state [0]);
					break;
			}
			return R__;
		}

		/// <summary>
		/// Runs the matcher chosen by closureid on args. When exp is not CallXOperatorSymbol, only
		/// the head frame is built into a result. When it is, the whole stream of matches is
		/// flatmapped through label 20, 13 or 6, so every match yields an output.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable R__ = null, R_ = null;
			// Closure ids 3, 2 and 1 select the Init, Start and Stop rules, and 0 selects the
			// default rule.
			switch(closureid)
			{
				case 3:
					R_ = MatchInitArguments(args,env,globals);
					if(R_ != KStream.theEmptyStream)
						if(exp != SymbolNames.CallXOperatorSymbol)
							R__ = BuildInitResult(env.adjoin((Frame)R_.getHead()),globals);
						else
							R__ = R_.flatmap(new GenericInternalFunction(this, 20, new object [] { globals }));
					break;
				case 2:
					R_ = MatchStartArguments(args,env,globals);
					if(R_ != KStream.theEmptyStream)
						if(exp != SymbolNames.CallXOperatorSymbol)
							R__ = BuildStartResult(env.adjoin((Frame)R_.getHead()),globals);
						else
							R__ = R_.flatmap(new GenericInternalFunction(this, 13, new object [] { globals }));
					break;
				case 1:
					R_ = MatchStopArguments(args,env,globals);
					if(R_ != KStream.theEmptyStream)
						if(exp != SymbolNames.CallXOperatorSymbol)
							R__ = BuildStopResult(env.adjoin((Frame)R_.getHead()),globals);
						else
							R__ = R_.flatmap(new GenericInternalFunction(this, 6, new object [] { globals }));
					break;
				case 0:
					R_ = MatchDefaultArguments(args, env, globals);
					// The default rule builds from the head frame without checking for
					// CallXOperatorSymbol, because it can match in only one way.
					if(R_ != KStream.theEmptyStream)
						R__ = BuildDefaultResult(env.adjoin((Frame)R_.getHead()),globals);
					break;
			}
			// When no rule matches, the result depends on exp. For CallXOperatorSymbol it is the
			// empty stream; for a symbol it is that symbol. Otherwise an UnknownErrorException is
			// thrown carrying the text of exp, or "Out of the language" when exp is null.
			if(R_ == KStream.theEmptyStream)
				if(exp == SymbolNames.CallXOperatorSymbol)
					R__ =KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					R__ = exp;
				else 
					throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			return R__;
		}

		/// <summary>
		/// Decides which of the four rules apply() runs. It is set only by the constructor.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// The environment is handed to the base class. call() and apply() adjoin match frames to
		/// it before building results.
		/// </summary>
		public ModifyAppletDeclarationsFlow(int cid, Environment env, Globals globals) : base(env) => closureid = cid;
	}
}
