/*
 * Matches s-expressions against fixed nested list shapes and returns a stream of frames, where the
 * empty stream means no match. Most methods come in pairs: the Sexp overload runs
 * WfeHelper.wfeFunctorCheckExpression with IdToken or DotToken and then continues on the part
 * after the first element, while the Compound overload does the matching. The list walkers match
 * the first element with the next matcher down and pass each resulting frame, through flatmap, to
 * a GenericInternalFunction that holds the rest of the list, env and globals. The chains end in
 * tag matchers that accept a one-element list equal to an AppletStrings constant.
 */
using System;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Dmbtt_Efdmbsbujpo_Gvodujpot_norrerex
{
	using AppletStrings = Zenletia.Evaluator.ClassDeclarationFunctions.AppletStrings;
	public partial class ChainAtom:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Tag matcher for AppletStrings.AwtPackage. It succeeds only on a list of exactly one
		/// element that is equalp to that constant, and then returns cframe itself cast to
		/// Flowable, so a match adds no bindings. For example, (AwtPackage) gives cframe, while
		/// nil, (AwtPackage x) and (y) all give KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable YieldFrameForRootTag(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Both sides are cast to Object, so each comparison is a reference check against the
			// shared Compound.nil instance and bypasses any == overload. The nil test comes first,
			// so cdr and car are read only from a non-nil list. A cdr equal to nil means the list
			// has exactly one element.
			if ((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (Object) exp.cdr == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppletStrings.AwtPackage))
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry point for the JavaPackage tag when the expression is typed only as Sexp. The
		/// expression must first pass the functor check against SymbolConstants.IdToken before any
		/// one-element test applies to what remains.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable YieldFrameForSecondTag(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The assignment replaces exp with the checker's result, and a null result yields the
			// empty stream. On success the result is cast through Object to Compound, which throws
			// InvalidCastException if it is not a Compound. Only its cdr, meaning everything after
			// the first element, is matched further. Which overload the recursive call reaches
			// depends on the static type of cdr.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolConstants.IdToken)) != null)
				return this.YieldFrameForSecondTag(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Object) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Has the same one-element test as YieldFrameForRootTag, but compares against
		/// AppletStrings.JavaPackage. When cdr is typed Compound, this is the overload that the
		/// Sexp version's recursive call reaches with the tail left by the IdToken check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable YieldFrameForSecondTag(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (Object) exp.cdr == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppletStrings.JavaPackage))
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry point of the first list chain. FlatMapOperandStream walks its elements with
		/// FlatMapArgumentStream, which walks with FlatMapCallStream, which ends in
		/// YieldFrameForSixthTag. The whole expression must first pass the DotToken functor check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapOperandStream(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null result from the DotToken check means no match. Otherwise the part after the
			// first element of the checked expression is matched, in the same way as in
			// YieldFrameForSecondTag.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolConstants.DotToken)) != null)
				return this.FlatMapOperandStream(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Object) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches a non-empty list head first. The car is matched by FlatMapArgumentStream against
		/// cframe, and each frame that match yields is handed by flatmap to a
		/// GenericInternalFunction built from this instance, the integer 42 and the array {cdr,
		/// env, globals}. For (a b): a is matched first, and if that yields two frames, the
		/// function is applied to each of them with (b) captured. The empty list gives the empty
		/// stream, so nil never matches here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapOperandStream(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The array holds cdr, env and globals as they are at this call. cframe is not stored;
			// the frames reaching the function come from the stream that flatmap walks.
			if ((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return this.FlatMapArgumentStream(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 42, new object[] { exp.cdr, env, globals }));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Tag matcher that accepts only the one-element list (MouseAdapterName), compared with
		/// equalp, and returns cframe unchanged on success.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable YieldFrameForThirdTag(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A longer list fails even when its first element matches, because cdr must be exactly
			// Compound.nil. For example, (MouseAdapterName z) gives the empty stream.
			if ((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (Object) exp.cdr == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppletStrings.MouseAdapterName))
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Second link of the first chain, typed as Sexp. FlatMapOperandStream(Compound) calls it
		/// on each list head it reaches. The head must pass the DotToken check before its own
		/// elements are walked.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapArgumentStream(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// When the check fails, the empty stream from this call becomes the head result in
			// FlatMapOperandStream. flatmap then has no frames to pass on, so that whole branch
			// yields nothing.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolConstants.DotToken)) != null)
				return this.FlatMapArgumentStream(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Object) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Walks a non-empty list: the car goes to FlatMapCallStream, and the resulting frames are
		/// continued through a GenericInternalFunction carrying 41 and {cdr, env, globals}. It has
		/// the same structure as FlatMapOperandStream(Compound), one level deeper.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapArgumentStream(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return this.FlatMapCallStream(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 41, new object[] { exp.cdr, env, globals }));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only (EventKeyword) and returns cframe. YieldFrameForEighthTag and
		/// YieldFrameForTwelfthTag perform the same test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable YieldFrameForFourthTag(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// equalp is called on the car, so how the element compares with
			// AppletStrings.EventKeyword depends on the car's own equalp.
			if ((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (Object) exp.cdr == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppletStrings.EventKeyword))
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Third link of the first chain. Each element here must pass the DotToken check, and what
		/// follows its first element is then walked by the Compound overload.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapCallStream(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The recursive call receives the cdr of the checked result, not of the original exp,
			// because exp has already been reassigned by the condition.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolConstants.DotToken)) != null)
				return this.FlatMapCallStream(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Object) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the car with the Sexp overload of YieldFrameForSixthTag, because car is a Sexp.
		/// Each element must therefore pass the IdToken check and leave exactly (JavaPackage). The
		/// surviving frames go through flatmap to a GenericInternalFunction holding 40 and {cdr,
		/// env, globals}.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapCallStream(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// If the car fails the IdToken check or the one-element test, YieldFrameForSixthTag
			// returns the empty stream. flatmap then produces nothing, and the rest of the list is
			// never examined.
			if ((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return this.YieldFrameForSixthTag(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 40, new object[] { exp.cdr, env, globals }));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Tests AppletStrings.AwtPackage in exactly the same way as YieldFrameForRootTag and
		/// YieldFrameForNinthTag. It succeeds only on (AwtPackage) and returns cframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable YieldFrameForFifthTag(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (Object) exp.cdr == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppletStrings.AwtPackage))
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Bottom of the first chain, reached from FlatMapCallStream(Compound) with each list
		/// element. The element must pass the IdToken check, and the remainder is then tested by
		/// the Compound overload.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable YieldFrameForSixthTag(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same reassign, cast and cdr step as in YieldFrameForSecondTag. A non-Compound result
			// from the checker makes the cast throw rather than return the empty stream.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolConstants.IdToken)) != null)
				return this.YieldFrameForSixthTag(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Object) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// One-element JavaPackage test, identical to YieldFrameForSecondTag(Compound) and
		/// YieldFrameForTenthTag(Compound). A match leaves the frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable YieldFrameForSixthTag(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (Object) exp.cdr == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppletStrings.JavaPackage))
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry point of the second list chain. FlatMapTailStream walks with FlatMapBodyStream,
		/// which walks with FlatMapStepStream, which ends in YieldFrameForTenthTag. It mirrors the
		/// FlatMapOperandStream chain. The expression must first pass the DotToken check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapTailStream(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Failing the DotToken check yields no frames; passing it continues with everything
			// after the first element of the checked expression.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolConstants.DotToken)) != null)
				return this.FlatMapTailStream(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Object) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the car with FlatMapBodyStream and feeds each resulting frame to a
		/// GenericInternalFunction holding 39 and {cdr, env, globals}. Example: for (p), only p is
		/// matched here, and the function receives each of p's frames together with the empty tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapTailStream(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return this.FlatMapBodyStream(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 39, new object[] { exp.cdr, env, globals }));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only the one-element list (KeyAdapterName) under equalp and returns cframe.
		/// Anything else, including nil, gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable YieldFrameForSeventhTag(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (Object) exp.cdr == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppletStrings.KeyAdapterName))
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Second link of the FlatMapTailStream chain. It receives one list element typed as Sexp
		/// and requires the DotToken check before walking that element's own parts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapBodyStream(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The check result is cast through Object to Compound before cdr is read, so the
			// checker's return type does not have to be Compound at compile time.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolConstants.DotToken)) != null)
				return this.FlatMapBodyStream(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Object) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the car with FlatMapStepStream and passes the frames on through flatmap to a
		/// GenericInternalFunction with 38 and {cdr, env, globals}. Each level of the chain passes
		/// the remaining elements to that function rather than walking them itself.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapBodyStream(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return this.FlatMapStepStream(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 38, new object[] { exp.cdr, env, globals }));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same EventKeyword test as YieldFrameForFourthTag: a match needs exactly one element that
		/// equals the constant under equalp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable YieldFrameForEighthTag(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (Object) exp.cdr == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppletStrings.EventKeyword))
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Third link of the FlatMapTailStream chain. Its element must pass the DotToken check
		/// before the parts after the first are walked.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapStepStream(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null result from the DotToken check ends this branch with the empty stream.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolConstants.DotToken)) != null)
				return this.FlatMapStepStream(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Object) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the car through the Sexp overload of YieldFrameForTenthTag, so every element is
		/// subject to the IdToken check and then the JavaPackage test. Frames are continued through
		/// a GenericInternalFunction with 37 and {cdr, env, globals}.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapStepStream(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return this.YieldFrameForTenthTag(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 37, new object[] { exp.cdr, env, globals }));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Third copy of the AwtPackage one-element test. It returns cframe only for (AwtPackage).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable YieldFrameForNinthTag(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (Object) exp.cdr == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppletStrings.AwtPackage))
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Bottom of the FlatMapTailStream chain, with the same IdToken check as
		/// YieldFrameForSixthTag(Sexp). A null result from the check gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable YieldFrameForTenthTag(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// On success, only the part after the first element of the checked result reaches the
			// one-element JavaPackage test.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolConstants.IdToken)) != null)
				return this.YieldFrameForTenthTag(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Object) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// A match here needs exactly (JavaPackage) to remain after the IdToken step. For example,
		/// (JavaPackage) yields cframe, and (JavaPackage q) does not.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable YieldFrameForTenthTag(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (Object) exp.cdr == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppletStrings.JavaPackage))
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry point of the third list chain. FlatMapRestStream walks with FlatMapRootStream,
		/// which walks with FlatMapHeadStream, which matches each element with MatchHeadOperand.
		/// The expression must first pass the DotToken check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapRestStream(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// If the DotToken check returns null, the empty stream is returned and none of the
			// chain below runs.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolConstants.DotToken)) != null)
				return this.FlatMapRestStream(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Object) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the car with FlatMapRootStream and hands each frame, through flatmap, to a
		/// GenericInternalFunction built with 36 and {cdr, env, globals}. Like the other walkers,
		/// it returns the empty stream for nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapRestStream(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return this.FlatMapRootStream(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 36, new object[] { exp.cdr, env, globals }));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only (ItemAdapterName), compared with equalp, and returns cframe on a match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable YieldFrameForEleventhTag(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (Object) exp.cdr == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppletStrings.ItemAdapterName))
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Second link of the FlatMapRestStream chain. Its element must pass the DotToken check
		/// before the parts after the first are walked by the Compound overload.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapRootStream(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The parameter exp is overwritten by the checker's result, so the cdr taken here
			// comes from that result.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolConstants.DotToken)) != null)
				return this.FlatMapRootStream(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Object) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the car with FlatMapHeadStream and continues each resulting frame with a
		/// GenericInternalFunction holding 35 and {cdr, env, globals}.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapRootStream(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return this.FlatMapHeadStream(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 35, new object[] { exp.cdr, env, globals }));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same EventKeyword one-element test as YieldFrameForFourthTag and YieldFrameForEighthTag.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable YieldFrameForTwelfthTag(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (Object) exp.cdr == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AppletStrings.EventKeyword))
				return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Third link of the FlatMapRestStream chain. It requires the DotToken check on its element
		/// and then walks what follows the element's first part.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapHeadStream(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A failed check gives the empty stream. On success, the call continues on the checked
			// result's cdr.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolConstants.DotToken)) != null)
				return this.FlatMapHeadStream(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Object) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the car with this.MatchHeadOperand, not with a tag matcher from this group. It
		/// feeds the frames through flatmap to a GenericInternalFunction with 34 and {cdr, env,
		/// globals}.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapHeadStream(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Whatever MatchHeadOperand yields for the car determines how many times the
			// continuation runs. An empty result from it leaves this whole chain with no frames.
			if ((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return this.MatchHeadOperand(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 34, new object[] { exp.cdr, env, globals }));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
