/*
 * Classifies a name string by searching its characters for a separator followed by a fixed run of
 * keyword characters, and records the parts it finds in the environment; a second rule branches on
 * the shape of the first parameter. EvaluateRule gets a name, and three matcher chains are tried
 * on it in a fixed order. Each chain is built the same way: a scan grows a ClassName prefix, a
 * fixed keyword check runs at each position, and the rest of the list is bound to PropertyName.
 * The first chain that yields a frame has that frame adjoined to the environment, and its paired
 * method writes a property type and two derived name strings. Matchers signal failure by returning
 * KStream.theEmptyStream, and callers compare against it by reference.
 */
using System;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__ofx_dbmmt_norrerex {
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Forzable = Zenletia.Kablok.Runtime.evaluator.streams.Forzable;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
	using StringAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom;
	public partial class MatchClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Returns the result of the first matcher chain that succeeds. The chains run in this
		/// order: Separator, CharG, CharE, CharT; then Separator, CharS, CharE, CharT; then
		/// Separator, CharI, CharS. Only the head frame of the winning stream is used. If nothing
		/// matches, including the fallback, Globals.FALSE is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp target;
			// Wraps the method handle in a one-element argument list by consing it onto nil. It
			// applies the function bound to StGetCompleteNameSymbol to that list and keeps only
			// the first result. A non-string result makes every string matcher below return the
			// empty stream.
			target = env.lookupVariable(TranslationSymbols.StGetCompleteNameSymbol).apply(env.lookupVariable(TranslationSymbols.TheMethodHandleSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			// Each chain starts from the empty pair frame, so the bindings in a successful frame
			// come only from that chain.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Order matters: for [a Sep I S b Sep G E T c], this first chain already matches at
			// the second Sep. That gives ClassName [a Sep I S b] and PropertyName [c], so the
			// CharI chain is never tried.
			if (((match = MatchStringAtomThird(target, startFrame, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				// The adjoined frame supplies ClassName and PropertyName, which ApplyRuleVariant
				// reads through env.
				return ApplyRuleVariant(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()), globals);

			} else if (((match = MatchStringAtomAlt(target, startFrame, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				// Reached only when the CharG chain fails; it leads to the SetPropertyType
				// assignments.
				return ApplySecondRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()), globals);

			} else if (((match = MatchStringAtom(target, startFrame, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				// The Separator, CharI, CharS chain, tried last among the string chains; it leads
				// to the IsPropertyType assignments.
				return ForceBindingsAndResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()), globals);

			} else if (((match = IdentityFrame(target, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				// IdentityFrame hands back the empty frame it was given, so this step adds no
				// bindings before Compound.nil is returned.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;

			} else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Fallback matcher that accepts any expression and returns the given frame unchanged; it
		/// does not read expr, env or globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IdentityFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe;
		}

		/// <summary>
		/// Writes the results for the CharI, CharS match. ClassName and PropertyName come from the
		/// adjoined match frame, while StringSymbol must already be bound in the enclosing
		/// environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceBindingsAndResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The first two assignments are forced so they are carried out at once. Only the third
			// setVariable result goes back to the caller, unforced.
			env.setVariable(TranslationSymbols.ThePropertyTypeSymbol, Constants.IsPropertyType).forceAllSolutions();
			// Builds the list ClassName ++ (Separator :: PropertyName) and passes it as the
			// argument list of the StringSymbol function. Example: ClassName [a b] and
			// PropertyName [x y] give [a b Separator x y], so the complete name joins both parts
			// around the separator.
			env.setVariable(TranslationSymbols.ThePropertyCompleteNameSymbol, env.lookupVariable(TranslationSymbols.StringSymbol).apply(env.lookupVariable(TranslationSymbols.ClassNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Constants.Separator.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslationSymbols.PropertyNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
			// The single name is built the same way from PropertyName alone, using PropertyName
			// appended to nil as the argument list.
			return env.setVariable(TranslationSymbols.ThePropertySingleNameSymbol, env.lookupVariable(TranslationSymbols.StringSymbol).apply(env.lookupVariable(TranslationSymbols.PropertyNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
		}

		/// <summary>
		/// Accepts only a StringAtom; any other expression fails with the empty stream. The string
		/// is turned into a character list so the segment scan can walk it cell by cell.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))) {
				return MatchStringCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);

			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the scan with both the position and the segment start at the head of the list, so
		/// ClassName begins empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchSegmentSequence(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Finds a split point. ClassName is bound to a segment from iseg to the current position,
		/// and the keyword matcher is tried at each position. The segment object is shared with the
		/// binding, so setEnd widens ClassName in the frame without rebinding it. Example: for [a b
		/// Sep I S x y], the tries at a and b fail, and the try at Sep succeeds with ClassName [a
		/// b] and PropertyName [x y].
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Saved before the ClassName binding is added, so the promise receives the frame as it
			// was on entry.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			// Start and end both equal iseg here, so the segment stays empty until the loop moves
			// its end.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.ClassNameSymbol, segment));
			while (((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				if (((match = MatchPrefixKeywords(exp, cframe, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					// On the first success, the found frame is interleaved with a promise holding
					// the current position, the start, the entry frame, env and globals.
					// Interleave begins with the left stream, so the head is this frame. The
					// promise's work is deferred until the stream is read beyond it.
					return match.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 19, new object[] { exp, iseg, originalFrame, env, globals }));
				}
				// Advancing the position and then moving the segment end keeps ClassName equal to
				// every element before the next keyword try.
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// Final try at the end of the list. Here exp is nil, so MatchPrefixKeywords fails its
			// first check and returns the empty stream; an empty input takes this path directly.
			return MatchPrefixKeywords(exp, cframe, env, globals);
		}

		/// <summary>
		/// Consumes Separator, CharI and CharS in that order, comparing with equalp. A mismatch or
		/// running off the end returns the empty stream. Whatever follows the three elements
		/// becomes PropertyName, so a list ending right after them still matches with an empty
		/// remainder.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixKeywords(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(Constants.Separator))) {
				exp = exp.cdr;

			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(Constants.CharI))) {
				exp = exp.cdr;

			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(Constants.CharS))) {
				exp = exp.cdr;

			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return BindRemainderSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds PropertyName to the span from exp to the end of the list and returns the extended
		/// frame as the one-frame match result; iseg is not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainderSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.PropertyNameSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Same three assignments as ForceBindingsAndResult, except that it stores
		/// Constants.SetPropertyType. It runs after the Separator, CharS, CharE, CharT chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySecondRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			env.setVariable(TranslationSymbols.ThePropertyTypeSymbol, Constants.SetPropertyType).forceAllSolutions();
			env.setVariable(TranslationSymbols.ThePropertyCompleteNameSymbol, env.lookupVariable(TranslationSymbols.StringSymbol).apply(env.lookupVariable(TranslationSymbols.ClassNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Constants.Separator.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslationSymbols.PropertyNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
			return env.setVariable(TranslationSymbols.ThePropertySingleNameSymbol, env.lookupVariable(TranslationSymbols.StringSymbol).apply(env.lookupVariable(TranslationSymbols.PropertyNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
		}

		/// <summary>
		/// StringAtom gate for the CharS, CharE, CharT chain; anything that is not a string fails
		/// with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtomAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))) {
				return MatchStringCompoundAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);

			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts with an empty ClassName at the head of the character list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringCompoundAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchSegmentSequenceAlt(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same split-point scan as MatchSegmentSequence, but it tries MatchFourKeywords at each
		/// position. Because EvaluateRule takes the first frame, the leftmost position wins.
		/// Example: [a Sep S E T b Sep S E T c] yields ClassName [a] and PropertyName [b Sep S E T
		/// c].
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequenceAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.ClassNameSymbol, segment));
			while (((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				if (((match = MatchFourKeywords(exp, cframe, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					// The promise carries the same arguments as in the other scans; only its
					// integer code differs between the three scans.
					return match.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 18, new object[] { exp, iseg, originalFrame, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// Reached only after the whole list has been scanned. Here exp is nil, so the nil
			// check fails and the empty stream is returned.
			return MatchFourKeywords(exp, cframe, env, globals);
		}

		/// <summary>
		/// Needs four elements in order: Separator, CharS, CharE, CharT. A list ending right after
		/// them still matches, with PropertyName bound to an empty remainder.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourKeywords(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(Constants.Separator))) {
				exp = exp.cdr;

			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(Constants.CharS))) {
				exp = exp.cdr;

			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(Constants.CharE))) {
				exp = exp.cdr;

			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(Constants.CharT))) {
				exp = exp.cdr;

			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return BindRemainderSegmentAlt(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds PropertyName to everything after the four keyword elements and returns the frame
		/// as the match result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainderSegmentAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.PropertyNameSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Writes Constants.GetPropertyType and the same two derived names for the Separator,
		/// CharG, CharE, CharT chain, which EvaluateRule tries first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleVariant(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			env.setVariable(TranslationSymbols.ThePropertyTypeSymbol, Constants.GetPropertyType).forceAllSolutions();
			env.setVariable(TranslationSymbols.ThePropertyCompleteNameSymbol, env.lookupVariable(TranslationSymbols.StringSymbol).apply(env.lookupVariable(TranslationSymbols.ClassNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Constants.Separator.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(TranslationSymbols.PropertyNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
			return env.setVariable(TranslationSymbols.ThePropertySingleNameSymbol, env.lookupVariable(TranslationSymbols.StringSymbol).apply(env.lookupVariable(TranslationSymbols.PropertyNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
		}

		/// <summary>
		/// StringAtom gate for the CharG, CharE, CharT chain; anything that is not a string fails
		/// with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtomThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom))) {
				return MatchStringCompoundThird(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);

			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringCompoundThird(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return MatchSegmentSequenceThird(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Split-point scan paired with MatchFourKeywordsAlt. It behaves like the other two scans,
		/// with the segment shared between the loop and the ClassName binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequenceThird(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.ClassNameSymbol, segment));
			while (((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
				if (((match = MatchFourKeywordsAlt(exp, cframe, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					return match.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 17, new object[] { exp, iseg, originalFrame, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchFourKeywordsAlt(exp, cframe, env, globals);
		}

		/// <summary>
		/// Needs Separator, CharG, CharE, CharT in order before the remainder is bound; any missing
		/// element returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourKeywordsAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(Constants.Separator))) {
				exp = exp.cdr;

			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(Constants.CharG))) {
				exp = exp.cdr;

			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(Constants.CharE))) {
				exp = exp.cdr;

			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(Constants.CharT))) {
				exp = exp.cdr;

			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return BindRemainderSegmentThird(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Remainder binding for the CharG chain, with the same effect as the other two:
		/// PropertyName spans from exp to the end.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainderSegmentThird(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TranslationSymbols.PropertyNameSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Second rule, driven by the first parameter. It applies the SegmentFirstSymbol function
		/// to a one-element list holding Params and keeps the first result. It then tries
		/// BindFunctorArguments, CheckFunctorExpression and the identity fallback in that order.
		/// FALSE comes back only when every attempt gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAltRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp target;
			target = env.lookupVariable(TranslationSymbols.SegmentFirstSymbol).apply(env.lookupVariable(TranslationSymbols.ParamsSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Each attempt starts from the empty pair frame, and only the head frame of a
			// successful stream is adjoined before RunQuery runs.
			if (((match = BindFunctorArguments(target, startFrame, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				return RunQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()), globals);

			} else if (((match = CheckFunctorExpression(target, startFrame, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				// Reached when BindFunctorArguments fails; the frame from the functor check is
				// adjoined before ExecuteGoal.
				return ExecuteGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead()), globals);

			} else if (((match = IdentityFrameAlt(target, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				// The fallback adds no bindings, so only Constants.NoFunctorResult reaches the
				// caller.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
				return Constants.NoFunctorResult;

			} else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Returns the given frame unchanged, whatever expr is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IdentityFrameAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe;
		}

		/// <summary>
		/// Copies MethodName into TheMethodNameSymbol, forced so the assignment happens before the
		/// goal is built. It then builds a one-element list holding GetHandleSymbol and passes it,
		/// with the value of CurrentClassRefSymbol, to MUtils.theexecuting. The resulting function
		/// is applied to an empty argument list, and its stream is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			env.setVariable(TranslationSymbols.TheMethodNameSymbol, env.lookupVariable(TranslationSymbols.MethodNameSymbol)).forceAllSolutions();
			return Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(TranslationSymbols.GetHandleSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(TranslationSymbols.CurrentClassRefSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
		}

		/// <summary>
		/// Passes the expression and DollarIdSymbol to WfeHelper.wfeFunctorCheckExpression; a null
		/// result yields the empty stream. A non-null result is cast to Compound, and its tail
		/// (everything after the first element) goes to BindSingleArgument with the current frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.DollarIdSymbol))!=null)) {
				return BindSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

			} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
