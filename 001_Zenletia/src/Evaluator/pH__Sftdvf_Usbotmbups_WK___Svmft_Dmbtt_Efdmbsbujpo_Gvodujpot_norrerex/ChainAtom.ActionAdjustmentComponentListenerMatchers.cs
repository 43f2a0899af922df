/*
 * Matches nested functor expressions against fixed patterns as a stream of frames: an empty stream
 * means no match, and the incoming frame itself means success. Each Resolve method checks that an
 * expression has the expected functor symbol and passes on its argument list. Each Chain method
 * resolves the first argument one level deeper. It then flatmaps every resulting frame through a
 * numbered internal function that holds the remaining arguments, env and globals. Each Match
 * method accepts only a one-element list equal to a fixed constant, and three descents of nested
 * dot forms are laid out here.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Dmbtt_Efdmbsbujpo_Gvodujpot_norrerex
{
	using AppletStrings = Zenletia.Evaluator.ClassDeclarationFunctions.AppletStrings;
	
	public partial class ChainAtom:ClosureAtom
	{
		/// <summary>
		/// Succeeds only for an identifier form with exactly one argument equal to the same
		/// constant tested by MatchGuardMarker and MatchFinalMarker; any other shape yields the
		/// empty stream.
		/// </summary>
		public Flowable ResolveHeadForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The helper returns null when the functor does not match; a non-null result is cast
			// to Compound so its cdr, the argument list, can be tested.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.IdToken)) != null)
				return MatchHeadMarker2(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs a one-element list: nil fails the first test, and a second element leaves cdr
		/// non-nil. For example, a list holding just the constant returns cframe, while the
		/// constant followed by any other element returns the empty stream.
		/// </summary>
		public Flowable MatchHeadMarker2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AppletStrings.JavaPackage))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry to the first descent: a dot form whose first argument must be a dot form, whose
		/// first argument must again be a dot form, whose first argument must be an identifier form
		/// checked by MatchGuardMarker.
		/// </summary>
		public Flowable ResolveBodyForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.DotToken)) != null)
				return ChainBodyForms(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// A dot form with no arguments yields no frames. Otherwise the first argument is resolved
		/// before the rest, so the rest is tested once per frame it produces; zero frames from it
		/// make the whole result empty.
		/// </summary>
		public Flowable ChainBodyForms(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Frames from the first argument go to internal function 79, together with the
			// remaining list and the same env and globals.
			if (exp != Compound.nil)
				return ResolveTailForm(exp.car, cframe, env, globals).flatmap(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 79, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same one-element test as the other Match methods, against the component-listener
		/// constant; cframe is returned unchanged, so a match adds no bindings.
		/// </summary>
		public Flowable MatchBodyMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AppletStrings.ComponentListenerName))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Second level of the first descent, called from ChainBodyForms with the frame built so
		/// far.
		/// </summary>
		public Flowable ResolveTailForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.DotToken)) != null)
				return ChainTailForms(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Mirrors ChainBodyForms one level down; the tail of the list is handed to internal
		/// function 78.
		/// </summary>
		public Flowable ChainTailForms(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return ResolveLoopForm(exp.car, cframe, env, globals).flatmap(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 78, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only a single element equal to the event keyword.
		/// </summary>
		public Flowable MatchTailMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AppletStrings.EventKeyword))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Third level of the first descent; it still requires the dot functor before looking at
		/// the arguments.
		/// </summary>
		public Flowable ResolveLoopForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.DotToken)) != null)
				return ChainLoopForms(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Resolves the first argument as an identifier form and passes each surviving frame, with
		/// the tail, to internal function 77.
		/// </summary>
		public Flowable ChainLoopForms(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return ResolveGuardForm(exp.car, cframe, env, globals).flatmap(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 77, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// One-element test against the AWT package constant.
		/// </summary>
		public Flowable MatchLoopMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AppletStrings.AwtPackage))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Bottom of the first descent: it checks for the identifier token, not the dot token, and
		/// tests the argument list directly instead of descending further.
		/// </summary>
		public Flowable ResolveGuardForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.IdToken)) != null)
				return MatchGuardMarker(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same test as MatchHeadMarker2, so an identifier form accepted there is accepted here as
		/// well.
		/// </summary>
		public Flowable MatchGuardMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AppletStrings.JavaPackage))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Starts a second descent of the same shape: three dot levels, then an identifier form
		/// checked at ResolveFinalForm.
		/// </summary>
		public Flowable ResolveClauseForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.DotToken)) != null)
				return ChainClauseForms(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// An empty argument list fails; otherwise frames from the first argument go to internal
		/// function 76 with the tail.
		/// </summary>
		public Flowable ChainClauseForms(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return ResolveAlternateForm(exp.car, cframe, env, globals).flatmap(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 76, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// One-element test against the adjustment-listener constant.
		/// </summary>
		public Flowable MatchClauseMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AppletStrings.AdjustmentListenerName))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Second level of the second descent, reached from ChainClauseForms.
		/// </summary>
		public Flowable ResolveAlternateForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.DotToken)) != null)
				return ChainAlternateForms(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Frames from the first argument go to internal function 75 together with the remaining
		/// arguments.
		/// </summary>
		public Flowable ChainAlternateForms(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return ResolveFallbackForm(exp.car, cframe, env, globals).flatmap(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 75, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only a single element equal to the event keyword, as MatchTailMarker does.
		/// </summary>
		public Flowable MatchAlternateMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AppletStrings.EventKeyword))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Third level of the second descent; a form with any other functor yields no frames.
		/// </summary>
		public Flowable ResolveFallbackForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.DotToken)) != null)
				return ChainFallbackForms(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Resolves the first argument as an identifier form; surviving frames and the tail go to
		/// internal function 74.
		/// </summary>
		public Flowable ChainFallbackForms(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return ResolveFinalForm(exp.car, cframe, env, globals).flatmap(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 74, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// One-element test against the AWT package constant, as in MatchLoopMarker.
		/// </summary>
		public Flowable MatchFallbackMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AppletStrings.AwtPackage))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Bottom of the second descent, using the identifier token like ResolveGuardForm.
		/// </summary>
		public Flowable ResolveFinalForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.IdToken)) != null)
				return MatchFinalMarker(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same one-element test as MatchGuardMarker.
		/// </summary>
		public Flowable MatchFinalMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AppletStrings.JavaPackage))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Third descent: its third level passes the first argument to MatchLeadingJavaId instead
		/// of an identifier-form check.
		/// </summary>
		public Flowable ResolveSuffixForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.DotToken)) != null)
				return ChainSuffixForms(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Frames from the first argument go to internal function 73 with the tail, env and
		/// globals.
		/// </summary>
		public Flowable ChainSuffixForms(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return ResolvePrefixForm(exp.car, cframe, env, globals).flatmap(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 73, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// One-element test against the action-listener constant.
		/// </summary>
		public Flowable MatchSuffixMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AppletStrings.ActionListenerName))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Second level of the third descent, reached from ChainSuffixForms.
		/// </summary>
		public Flowable ResolvePrefixForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.DotToken)) != null)
				return ChainPrefixForms(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// An empty argument list fails; otherwise surviving frames and the tail go to internal
		/// function 72.
		/// </summary>
		public Flowable ChainPrefixForms(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return ResolveRestForm(exp.car, cframe, env, globals).flatmap(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 72, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only a single element equal to the event keyword.
		/// </summary>
		public Flowable MatchPrefixMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AppletStrings.EventKeyword))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Third level of the third descent; it requires the dot functor like the two levels above.
		/// </summary>
		public Flowable ResolveRestForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.DotToken)) != null)
				return ChainRestForms(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument goes to MatchLeadingJavaId with the current frame; each frame it
		/// yields is passed, with the remaining arguments, to internal function 71.
		/// </summary>
		public Flowable ChainRestForms(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchLeadingJavaId(exp.car, cframe, env, globals).flatmap(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 71, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// One-element test against the AWT package constant; cframe is returned as-is on success.
		/// </summary>
		public Flowable MatchRestMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(AppletStrings.AwtPackage))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
	}
}
