/*
 * Matches parsed s-expressions against fixed shapes using a chain of small matchers, each
 * returning a stream of frames, where an empty stream means no match. The EvaluateForm methods
 * accept a form only when its functor is the dot or id token, and they pass its argument list on.
 * The FlatMapForm methods match the first argument with the next EvaluateForm and flat-map every
 * frame it yields into a GenericInternalFunction that carries the remaining arguments, env and
 * globals. The MatchKeyword methods end a branch by accepting a one-element list equal to a fixed
 * AppletStrings constant. Following the calls, nested dot forms are taken apart from the outside
 * in, ending at an id form holding JavaPackage or, in the third chain, at YieldFrameForSecondTag.
 * These methods write no fields; the frame passed in is only returned or forwarded.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Dmbtt_Efdmbsbujpo_Gvodujpot_norrerex
{
	using AppletStrings = Zenletia.Evaluator.ClassDeclarationFunctions.AppletStrings;
	
	using Sexp=Kablok.Runtime.parser.sexpressions.Sexp;
	
	public partial class ChainAtom:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Succeeds only on a list of exactly one element equal, by equalp, to
		/// AppletStrings.LangPackage. For (LangPackage) the nil check passes, cdr is nil and car
		/// matches, so cframe itself is returned as the single result. nil, (LangPackage x) or any
		/// other single element give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordA(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The conditions short-circuit in order: the nil test guards the reads of cdr and car,
			// and the cdr-is-nil test rejects longer lists before equalp is ever called.
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(((Sexp) (AppletStrings.LangPackage))))
				return cframe;
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts exp only when wfeFunctorCheckExpression finds it to be a form headed by IdToken.
		/// The cdr of that form is the argument list, which MatchKeywordB must find to be exactly
		/// (JavaPackage). A null result means the shape did not fit and yields the empty stream
		/// rather than an exception.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormA(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The assignment overwrites the parameter, so after a match exp is whatever
			// wfeFunctorCheckExpression returned, not the caller's value. The cast to Compound on
			// the next line relies on that result being a Compound.
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) (SymbolConstants.IdToken)))) != null)
				return MatchKeywordB(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same one-element test as MatchKeywordA but against AppletStrings.JavaPackage;
		/// EvaluateFormA reaches it with the id form's arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(((Sexp) (AppletStrings.JavaPackage))))
				return cframe;
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Entry point of the first dot chain: the form must be headed by DotToken, and its
		/// arguments go to FlatMapFormA, whose first argument must itself be a dot form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) (SymbolConstants.DotToken)))) != null)
				return FlatMapFormA(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Splits the argument list: EvaluateFormC matches the first element in the current frame,
		/// and each frame that match yields is passed to a GenericInternalFunction built on this
		/// object. That function holds tag 51 and the captured rest of the list, env and globals,
		/// so the rest is only examined for frames where the first element matched. For (. A B), A
		/// goes to EvaluateFormC and (B) is captured. An empty argument list fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapFormA(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// cframe is not captured in the continuation, which works from the frames it receives.
			// The tags fall by one per split along the three chains, from 51 here to 43 in
			// FlatMapFormI.
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return EvaluateFormC(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 51, new object[]{exp.cdr, env, globals}));
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// One-element test against AppletStrings.WindowAdapterName, returning cframe on a match
		/// and the empty stream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(((Sexp) (AppletStrings.WindowAdapterName))))
				return cframe;
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Second level of the first chain: the first argument of the outer dot form must also be
		/// headed by DotToken, and its own arguments continue in FlatMapFormB.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormC(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) (SymbolConstants.DotToken)))) != null)
				return FlatMapFormB(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same split as FlatMapFormA one level deeper: the first element goes to EvaluateFormD,
		/// and the rest is captured with tag 50. Because flatmap runs the continuation once per
		/// yielded frame, several frames from the inner match give several separate attempts on the
		/// same captured rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapFormB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return EvaluateFormD(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 50, new object[]{exp.cdr, env, globals}));
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// One-element test against AppletStrings.EventKeyword; MatchKeywordH and MatchKeywordK
		/// make the identical check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordD(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(((Sexp) (AppletStrings.EventKeyword))))
				return cframe;
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Third level of the first chain: requires one more DotToken form and passes its arguments
		/// to FlatMapFormC.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormD(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) (SymbolConstants.DotToken)))) != null)
				return FlatMapFormC(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Innermost split of the first chain: the first element must be the id form that
		/// EvaluateFormE checks, and the rest is captured with tag 49 for the continuation.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapFormC(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return EvaluateFormE(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 49, new object[]{exp.cdr, env, globals}));
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// One-element test against AppletStrings.AwtPackage, identical to MatchKeywordI.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordE(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(((Sexp) (AppletStrings.AwtPackage))))
				return cframe;
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Bottom of the first chain: the innermost element must be an IdToken form whose arguments
		/// are exactly (JavaPackage), as checked by MatchKeywordF. From the outside in, the first
		/// chain therefore accepts a dot form of a dot form of a dot form of that id form, with the
		/// later arguments of each dot left to the continuations.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormE(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) (SymbolConstants.IdToken)))) != null)
				return MatchKeywordF(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same JavaPackage one-element test as MatchKeywordB and MatchKeywordL, reached here from
		/// EvaluateFormE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordF(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(((Sexp) (AppletStrings.JavaPackage))))
				return cframe;
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Entry point of the second dot chain, shaped like the first: a DotToken form whose
		/// arguments go to FlatMapFormD.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormF(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) (SymbolConstants.DotToken)))) != null)
				return FlatMapFormD(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// EvaluateFormG matches the first element, and the rest is captured with tag 48 together
		/// with env and globals; an empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapFormD(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return EvaluateFormG(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 48, new object[]{exp.cdr, env, globals}));
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// One-element test against AppletStrings.TextAdapterName, returning cframe or the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordG(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(((Sexp) (AppletStrings.TextAdapterName))))
				return cframe;
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires the nested DotToken form and forwards its arguments to FlatMapFormE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormG(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) (SymbolConstants.DotToken)))) != null)
				return FlatMapFormE(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first element goes to EvaluateFormH, and the rest is captured with tag 47.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapFormE(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return EvaluateFormH(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 47, new object[]{exp.cdr, env, globals}));
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// EventKeyword test, identical to MatchKeywordD.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordH(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(((Sexp) (AppletStrings.EventKeyword))))
				return cframe;
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Third DotToken level of the second chain, continuing in FlatMapFormF.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormH(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) (SymbolConstants.DotToken)))) != null)
				return FlatMapFormF(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first element must be the id form that EvaluateFormI checks, and the rest is
		/// captured with tag 46.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapFormF(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return EvaluateFormI(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 46, new object[]{exp.cdr, env, globals}));
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// AwtPackage test, identical to MatchKeywordE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordI(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(((Sexp) (AppletStrings.AwtPackage))))
				return cframe;
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Bottom of the second chain: an IdToken form whose arguments must be exactly
		/// (JavaPackage), tested by MatchKeywordL.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormI(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) (SymbolConstants.IdToken)))) != null)
				return MatchKeywordL(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// JavaPackage one-element test. It returns cframe unchanged, so a successful bottom match
		/// adds no bindings to the frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordL(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(((Sexp) (AppletStrings.JavaPackage))))
				return cframe;
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Entry point of the third dot chain: a DotToken form whose arguments go to FlatMapFormG.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormJ(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) (SymbolConstants.DotToken)))) != null)
				return FlatMapFormG(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// EvaluateFormK matches the first element, and the rest is captured with tag 45.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapFormG(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return EvaluateFormK(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 45, new object[]{exp.cdr, env, globals}));
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// One-element test against AppletStrings.MouseMotionAdapterName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordJ(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(((Sexp) (AppletStrings.MouseMotionAdapterName))))
				return cframe;
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Second DotToken level of the third chain, continuing in FlatMapFormH.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormK(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) (SymbolConstants.DotToken)))) != null)
				return FlatMapFormH(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first element goes to EvaluateFormL, and the rest is captured with tag 44.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapFormH(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return EvaluateFormL(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 44, new object[]{exp.cdr, env, globals}));
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// EventKeyword test, identical to MatchKeywordD and MatchKeywordH.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordK(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(((Sexp) (AppletStrings.EventKeyword))))
				return cframe;
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Third DotToken level of the third chain, continuing in FlatMapFormI.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormL(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) (SymbolConstants.DotToken)))) != null)
				return FlatMapFormI(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (exp)).cdr, cframe, env, globals);
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Last split of the third chain. Unlike the other two chains, it hands the innermost
		/// element to YieldFrameForSecondTag instead of an id-form matcher, and it captures the
		/// rest with tag 43.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapFormI(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// YieldFrameForSecondTag receives the same cframe, env and globals as every other
			// matcher in the chain, and whatever frames it yields flow into the continuation.
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return YieldFrameForSecondTag(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 43, new object[]{exp.cdr, env, globals}));
			else
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
