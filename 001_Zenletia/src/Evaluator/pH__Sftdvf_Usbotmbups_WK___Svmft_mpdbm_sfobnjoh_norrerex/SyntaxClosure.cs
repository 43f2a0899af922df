/*
 * Implements three rewrite rules in one closure. The closureid chosen at construction picks the
 * rule. Each rule matches the argument list against a nested pattern of segment variables,
 * type-tested elements and functor forms. On success it builds a new sequence from the bound
 * pieces. Matching is a chain of methods that return streams of frames: each step either extends
 * the frame with a binding or yields KStream.theEmptyStream. Deferred steps are encoded as integer
 * labels that call dispatches, and the if-chains inside the guards are labels that ifmethod
 * dispatches. apply runs the match first, then adjoins a matching frame to the closure environment
 * and builds the rewrite from it.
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

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_mpdbm_sfobnjoh_norrerex {
	
	/// <summary>
	/// Each instance serves one rule, fixed by closureid. The stream combinators re-enter its
	/// methods only through the labels handed to GenericInternalFunction, GenericPromise and
	/// ifinternalfunction. Every label created here therefore needs a matching case in call or
	/// ifmethod; an unmatched label produces null instead of a stream.
	/// </summary>
	public class SyntaxClosure : ClosureAtom {
		
		/// <summary>
		/// Supplies the steps of the three guard chains started by LookupSyntaxMatch (labels
		/// 4339–4344, closureid 2), LookupDefinitionMatch (4333–4338, closureid 1) and
		/// LookupClosureMatch (4327–4332, closureid 0). In each group of six, one label tests
		/// CurrentMethodEnv against nil and chains two more ifinternalfunction steps, one runs the
		/// LessThan test on the local-variable count, and the other four return the Globals.TRUE or
		/// Globals.FALSE constants.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals) {
            Flowable result = null;
            switch (label)
            {
                case 4343:
                    result = Globals.FALSE;
                    break;
                case 4344:
                    // Entered through ifinternalfunction(4344, 4343) in LookupSyntaxMatch. Applies
                    // EqualSymbol's function to the list (CurrentMethodEnv value, nil) and passes
                    // that value to ifinternalfunction(4340, 4339), whose cases yield FALSE and
                    // TRUE. That value goes to ifinternalfunction(4342, 4341), whose cases yield
                    // the count test and FALSE.
                    result = env.lookupVariable(SpecialFormSymbols.EqualSymbol).apply(env.lookupVariable(SpecialFormSymbols.CurrentMethodEnv).cross(Compound.consFunc, Compound.nil.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(4340, 4339, this, env, globals)).flatmap(new ifinternalfunction(4342, 4341, this, env, globals));
                    break;
                case 4341:
                    result = Globals.FALSE;
                    break;
                case 4342:
                    // The argument list is (count, EnvironmentLabels.DefaultLimit), built with
                    // cross and consFunc. The count comes from running a one-element Compound
                    // headed by LocalVarsCountSymbol through MUtils.theexecuting against the value
                    // of CurrentMethodEnv.
                    result = env.lookupVariable(SpecialFormSymbols.LessThanSymbol).apply(MUtils.theexecuting(new Compound(SpecialFormSymbols.LocalVarsCountSymbol, Compound.nil), env.lookupVariable(SpecialFormSymbols.CurrentMethodEnv)).cross(Compound.consFunc, EnvironmentLabels.DefaultLimit.cross(Compound.consFunc, Compound.nil)), null, globals);
                    break;
                case 4339:
                    result = Globals.TRUE;
                    break;
                case 4340:
                    result = Globals.FALSE;
                    break;
                case 4337:
                    result = Globals.FALSE;
                    break;
                case 4338:
                    // Same chain as case 4344, wired to labels 4333–4336 and reached from
                    // LookupDefinitionMatch for closureid 1.
                    result = env.lookupVariable(SpecialFormSymbols.EqualSymbol).apply(env.lookupVariable(SpecialFormSymbols.CurrentMethodEnv).cross(Compound.consFunc, Compound.nil.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(4334, 4333, this, env, globals)).flatmap(new ifinternalfunction(4336, 4335, this, env, globals));
                    break;
                case 4335:
                    result = Globals.FALSE;
                    break;
                case 4336:
                    // Count test for the closureid 1 chain, identical in form to case 4342.
                    result = env.lookupVariable(SpecialFormSymbols.LessThanSymbol).apply(MUtils.theexecuting(new Compound(SpecialFormSymbols.LocalVarsCountSymbol, Compound.nil), env.lookupVariable(SpecialFormSymbols.CurrentMethodEnv)).cross(Compound.consFunc, EnvironmentLabels.DefaultLimit.cross(Compound.consFunc, Compound.nil)), null, globals);
                    break;
                case 4333:
                    result = Globals.TRUE;
                    break;
                case 4334:
                    result = Globals.FALSE;
                    break;
                case 4331:
                    result = Globals.FALSE;
                    break;
                case 4332:
                    // Same chain as case 4344, wired to labels 4327–4330 and reached from
                    // LookupClosureMatch for closureid 0.
                    result = env.lookupVariable(SpecialFormSymbols.EqualSymbol).apply(env.lookupVariable(SpecialFormSymbols.CurrentMethodEnv).cross(Compound.consFunc, Compound.nil.cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(4328, 4327, this, env, globals)).flatmap(new ifinternalfunction(4330, 4329, this, env, globals));
                    break;
                case 4329:
                    result = Globals.FALSE;
                    break;
                case 4330:
                    // Count test for the closureid 0 chain, identical in form to case 4342.
                    result = env.lookupVariable(SpecialFormSymbols.LessThanSymbol).apply(MUtils.theexecuting(new Compound(SpecialFormSymbols.LocalVarsCountSymbol, Compound.nil), env.lookupVariable(SpecialFormSymbols.CurrentMethodEnv)).cross(Compound.consFunc, EnvironmentLabels.DefaultLimit.cross(Compound.consFunc, Compound.nil)), null, globals);
                    break;
                case 4327:
                    result = Globals.TRUE;
                    break;
                case 4328:
                    result = Globals.FALSE;
                    break;
            }
			// A label outside the eighteen listed falls through the switch and returns null.
			return result;
		}

		/// <summary>
		/// Entry point of the closureid 2 match. It starts from the empty PairFrame and scans args
		/// for the leading S1 segment. The result is a stream with one frame per way the whole
		/// pattern fits, or KStream.theEmptyStream when none does. apply tests that exact object,
		/// so every failing path here must return it rather than some other empty stream.
		/// </summary>
		public Flowable EvaluateBody(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            return EvaluateBodySegments(exp, exp, frame, env, globals);
		}

		/// <summary>
		/// Tries every prefix length for S1, shortest first. The SegmentAtom is bound into cframe
		/// once and then moved by setEnd as exp advances, so each EvaluateBodyExpressions attempt
		/// sees S1 covering iseg up to the current exp. For args (a b c): S1 is empty while a is
		/// tried; if that fails, exp becomes (b c) and S1 covers (a) while b is tried. The first
		/// success ends the loop.
		/// </summary>
		public Flowable EvaluateBodySegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // The frame from before S1 is bound, kept so that a resumed scan adds a fresh S1
            // binding rather than a second one on top of this one.
            Frame startFrame = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SpecialFormSymbols.S1Symbol, segment));
            // setEnd runs after exp = exp.cdr, so the segment end always equals the list cell
            // about to be tried next.
            for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
            {
                if ((result = EvaluateBodyExpressions(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Longer prefixes are left to the promise labelled 41, which call resumes on
                    // exp.cdr with iseg and startFrame. That builds a new SegmentAtom, so the
                    // segment inside frames already returned is not moved again. interleave merges
                    // the current matches with those later ones.
                    return result.interleave(new GenericPromise(this, 41, new object[] { exp, iseg, startFrame, env, globals }));
                }
            }
            // Reached only when every position failed, with exp at nil. EvaluateBodyExpressions
            // then yields the empty stream, because the container element after S1 must exist.
            return EvaluateBodyExpressions(exp, cframe, env, globals);
		}

		/// <summary>
		/// Tests exp.car as the block container. For each frame that passes, label 40 takes the
		/// rest of the list and scans it for S2 followed by a datum.
		/// </summary>
		public Flowable EvaluateBodyExpressions(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil)
            {
                // BindSyntaxMatch yields either the extended frame or the empty stream.
                // CheckSyntaxMatch then keeps the frame only if the LookupSyntaxMatch guard allows
                // it.
                Flowable matches = CheckSyntaxMatch(BindSyntaxMatch(exp.car, cframe, env, globals), env, globals);
                return matches.flatmap(new GenericInternalFunction(this, 40, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
		}

		/// <summary>
		/// Second part of closureid 2: S2, then one datum matched by EvaluateDatum, then S3. It
		/// starts from the frame that already holds S1 and BlockContainerSymbol.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
            return EvaluateSequenceSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same prefix enumeration as EvaluateBodySegments, binding S2 and resuming through the
		/// promise labelled 39.
		/// </summary>
		public Flowable EvaluateSequenceSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame startFrame = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SpecialFormSymbols.S2Symbol, segment));
            for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
            {
                if ((result = EvaluateSequenceExpressions(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return result.interleave(new GenericPromise(this, 39, new object[] { exp, iseg, startFrame, env, globals }));
                }
            }
            return EvaluateSequenceExpressions(exp, cframe, env, globals);
		}

		/// <summary>
		/// Each frame the datum match yields goes to label 38, which binds S3 to every element
		/// after the datum.
		/// </summary>
		public Flowable EvaluateSequenceExpressions(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil)
            {
                Flowable matches = EvaluateDatum(exp.car, cframe, env, globals);
                // exp.cdr is captured now, because the continuation only receives the frame as its
                // argument.
                return matches.flatmap(new GenericInternalFunction(this, 38, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
		}

		/// <summary>
		/// Closes the closureid 2 pattern. Whatever follows the datum becomes S3.
		/// </summary>
		public Flowable EvaluateAlternation(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindAlternationSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds S3 to the remaining list from exp through its end. This step never fails, and an
		/// empty remainder gives an empty S3.
		/// </summary>
		public Flowable BindAlternationSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SpecialFormSymbols.S3Symbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Matches the datum in one of two shapes through EvaluateDatumStep. For each resulting
		/// frame, label 37 then binds DeclarationSymbol to the datum itself, which the rewrite
		/// later passes to SegmentSymbol's function.
		/// </summary>
		public Flowable EvaluateDatum(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable result = EvaluateDatumStep(exp, cframe, env, globals);
            return result.flatmap(new GenericInternalFunction(this, 37, new object[] { exp, env, globals }));
		}

		public Flowable BindDatum(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Bound after the inner match succeeds, so it is added once to each frame the datum
            // produced.
            cframe = cframe.addBinding(new Binding(SpecialFormSymbols.DeclarationSymbol, exp));
            return cframe;
		}

		/// <summary>
		/// Interleaves the EvaluatePatternHead shape with the EvaluateFunctorForm shape. The second
		/// shape is deferred behind the promise labelled 36, which runs with the same startFrame.
		/// Both shapes require a CaseSymbol head, so one datum may satisfy both and contribute
		/// frames from each.
		/// </summary>
		public Flowable EvaluateDatumStep(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame startFrame = cframe;
            Flowable result = EvaluatePatternHead(exp, cframe, env, globals);
            return result.interleave(new GenericPromise(this, 36, new object[] { exp, startFrame, env, globals }));
		}

		public Flowable EvaluateDatumChecked(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return EvaluateFunctorForm(exp, cframe, env, globals);
		}

		/// <summary>
		/// Second datum shape: a CaseSymbol form whose last argument is a FieldsDeclSymbol form. A
		/// null result from wfeFunctorCheckExpression counts as no match. Otherwise the cdr of the
		/// returned Compound is the argument list.
		/// </summary>
		public Flowable EvaluateFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SpecialFormSymbols.CaseSymbol)) != null)
            {
                return EvaluateFunctorArguments(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
		}

		public Flowable EvaluateFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            return EvaluateFunctorSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Args1 to the arguments before the candidate and resumes through label 35. The
		/// final call on nil fails in EvaluateSingleForm.
		/// </summary>
		public Flowable EvaluateFunctorSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame startFrame = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SpecialFormSymbols.Args1Symbol, segment));
            for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
            {
                if ((result = EvaluateSingleForm(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return result.interleave(new GenericPromise(this, 35, new object[] { exp, iseg, startFrame, env, globals }));
                }
            }
            return EvaluateSingleForm(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds only when exp holds exactly one element. The FieldsDeclSymbol form must
		/// therefore be the last argument, and Args1 takes every argument before it; for (x y z),
		/// only the attempt at (z) gets past this test. The empty list also fails.
		/// </summary>
		public Flowable EvaluateSingleForm(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return EvaluateSingleFunctor(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires a FieldsDeclSymbol form and scans its arguments for a FieldDeclSymbol field,
		/// with F1 bound to the fields before it.
		/// </summary>
		public Flowable EvaluateSingleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SpecialFormSymbols.FieldsDeclSymbol)) != null)
            {
                return EvaluateFunctorRest(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
		}

		public Flowable EvaluateFunctorRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return EvaluateRestSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds F1 to the fields before the candidate and resumes through label 34.
		/// </summary>
		public Flowable EvaluateRestSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame startFrame = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SpecialFormSymbols.F1Symbol, segment));
            for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
            {
                if ((result = EvaluateRestExpressions(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return result.interleave(new GenericPromise(this, 34, new object[] { exp, iseg, startFrame, env, globals }));
                }
            }
            return EvaluateRestExpressions(exp, cframe, env, globals);
		}

		/// <summary>
		/// For each matched field, label 33 binds F4 to the fields after it in the FieldsDeclSymbol
		/// form.
		/// </summary>
		public Flowable EvaluateRestExpressions(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil)
            {
                Flowable matches = EvaluateRestPattern(exp.car, cframe, env, globals);
                return matches.flatmap(new GenericInternalFunction(this, 33, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
		}

		public Flowable BindRestSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindRestPattern(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// F4 takes everything after the matched field and may be empty. This step never fails.
		/// </summary>
		public Flowable BindRestPattern(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SpecialFormSymbols.F4Symbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Requires a FieldDeclSymbol form and hands its arguments to EvaluateRestForms.
		/// </summary>
		public Flowable EvaluateRestPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SpecialFormSymbols.FieldDeclSymbol)) != null)
            {
                return EvaluateRestForms(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds FieldNameSymbol to the field's first argument and keeps the frame only if the
		/// IsDeclared test in CheckMatchResult holds. Label 32 then binds RestSymbol to the
		/// remaining arguments. A field with no arguments fails.
		/// </summary>
		public Flowable EvaluateRestForms(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil)
            {
                Flowable matches = CheckMatchResult(BindMatchedExpression(exp.car, cframe, env, globals), env, globals);
                return matches.flatmap(new GenericInternalFunction(this, 32, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
		}

		public Flowable MatchRestForm(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindMatchSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// RestSymbol takes the arguments after the field name, possibly none.
		/// </summary>
		public Flowable BindMatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SpecialFormSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Filters a candidate frame through the IsDeclared test. The test is evaluated in env
		/// extended with the frame, so it sees the FieldNameSymbol just bound and the
		/// BlockContainerSymbol bound earlier in the same chain. An empty test stream rejects the
		/// frame. A stream of several values goes through label 31, which yields the frame once for
		/// each non-FALSE value, so two true values repeat it.
		/// </summary>
		public Flowable CheckMatchResult(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            // The cast assumes a non-empty match result is a Frame, as every Bind method returns.
            Flowable result = ExtendMatchEnvironment(env.adjoin((Frame) matchresult), globals);
            if (result == KStream.theEmptyStream)
            {
                result = KStream.theEmptyStream;
            }
            else if (result.isSingletonStream())
            {
                // A singleton stream is the value itself, so any value other than Globals.FALSE,
                // not only TRUE, accepts the frame.
                result = result != Globals.FALSE ? matchresult : KStream.theEmptyStream;
            }
            else
            {
                result = result.flatmap(new GenericInternalFunction(this, 31, new object[] { matchresult }));
            }
            return result;
		}

		/// <summary>
		/// Calls IsDeclaredSymbol's function with the list (FieldNameSymbol value,
		/// BlockContainerSymbol value). In closureid 2 the container is matched before the datum,
		/// so both names are bound by the time this runs.
		/// </summary>
		public Flowable ExtendMatchEnvironment(Environment env, Globals globals) {
            return env.lookupVariable(SpecialFormSymbols.IsDeclaredSymbol).apply(env.lookupVariable(SpecialFormSymbols.FieldNameSymbol).cross(Compound.consFunc, env.lookupVariable(SpecialFormSymbols.BlockContainerSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable BindMatchedExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SpecialFormSymbols.FieldNameSymbol, exp));
            return cframe;
		}

		/// <summary>
		/// First datum shape: a CaseSymbol form with a SeqTransitionSymbol form among its
		/// arguments. That form's arguments contain a FieldsDeclSymbol form, which in turn contains
		/// a FieldDeclSymbol field. Args1, CaseStat1 and F1 take the elements before each chosen
		/// element; EmbcomSymbol, CaseStat2, F4 and RestSymbol take the elements after.
		/// </summary>
		public Flowable EvaluatePatternHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SpecialFormSymbols.CaseSymbol)) != null)
            {
                return EvaluatePatternTail(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
		}

		public Flowable EvaluatePatternTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            return EvaluatePatternSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Args1 to the arguments before the SeqTransitionSymbol candidate and resumes
		/// through label 30.
		/// </summary>
		public Flowable EvaluatePatternSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame startFrame = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SpecialFormSymbols.Args1Symbol, segment));
            for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
            {
                if ((result = EvaluatePatternExpressions(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return result.interleave(new GenericPromise(this, 30, new object[] { exp, iseg, startFrame, env, globals }));
                }
            }
            return EvaluatePatternExpressions(exp, cframe, env, globals);
		}

		/// <summary>
		/// For each inner match, label 29 binds EmbcomSymbol to the arguments after the
		/// SeqTransitionSymbol form.
		/// </summary>
		public Flowable EvaluatePatternExpressions(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil)
            {
                Flowable matches = EvaluatePatternAtom(exp.car, cframe, env, globals);
                return matches.flatmap(new GenericInternalFunction(this, 29, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
		}

		public Flowable BindPatternSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindPatternRest(exp, exp, cframe, env, globals);
		}

		public Flowable BindPatternRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SpecialFormSymbols.EmbcomSymbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Requires a SeqTransitionSymbol form. Its arguments are scanned for a FieldsDeclSymbol
		/// form.
		/// </summary>
		public Flowable EvaluatePatternAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SpecialFormSymbols.SeqTransitionSymbol)) != null)
            {
                return EvaluatePatternForms(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
		}

		public Flowable EvaluatePatternForms(Compound exp, Frame cframe, Environment env, Globals globals) {
            return EvaluatePatternSegmentList(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds CaseStat1 to the elements before the FieldsDeclSymbol candidate and resumes
		/// through label 28.
		/// </summary>
		public Flowable EvaluatePatternSegmentList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame startFrame = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SpecialFormSymbols.CaseStat1Symbol, segment));
            for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
            {
                if ((result = EvaluatePatternItems(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return result.interleave(new GenericPromise(this, 28, new object[] { exp, iseg, startFrame, env, globals }));
                }
            }
            return EvaluatePatternItems(exp, cframe, env, globals);
		}

		/// <summary>
		/// For each inner match, label 27 binds CaseStat2 to the elements after the
		/// FieldsDeclSymbol form.
		/// </summary>
		public Flowable EvaluatePatternItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil)
            {
                Flowable matches = EvaluatePatternItem(exp.car, cframe, env, globals);
                return matches.flatmap(new GenericInternalFunction(this, 27, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
		}

		public Flowable BindPatternItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindPatternItemSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindPatternItemSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SpecialFormSymbols.CaseStat2Symbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Requires a FieldsDeclSymbol form. Its fields are scanned for a FieldDeclSymbol form.
		/// </summary>
		public Flowable EvaluatePatternItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SpecialFormSymbols.FieldsDeclSymbol)) != null)
            {
                return EvaluatePatternItemForms(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
		}

		public Flowable EvaluatePatternItemForms(Compound exp, Frame cframe, Environment env, Globals globals) {
            return EvaluateSyntaxSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds F1 to the fields before the candidate and resumes through label 26. This frame is
		/// separate from the one built by the functor shape, even though both use F1Symbol.
		/// </summary>
		public Flowable EvaluateSyntaxSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame startFrame = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SpecialFormSymbols.F1Symbol, segment));
            for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
            {
                if ((result = EvaluateSyntaxExpressions(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return result.interleave(new GenericPromise(this, 26, new object[] { exp, iseg, startFrame, env, globals }));
                }
            }
            return EvaluateSyntaxExpressions(exp, cframe, env, globals);
		}

		/// <summary>
		/// For each matched field, label 25 binds F4 to the fields after it.
		/// </summary>
		public Flowable EvaluateSyntaxExpressions(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil)
            {
                Flowable matches = EvaluateSyntaxItem(exp.car, cframe, env, globals);
                return matches.flatmap(new GenericInternalFunction(this, 25, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
		}

		public Flowable BindSyntaxExpressions(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSyntaxSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindSyntaxSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SpecialFormSymbols.F4Symbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Requires a FieldDeclSymbol form whose arguments hold the field name first.
		/// </summary>
		public Flowable EvaluateSyntaxItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SpecialFormSymbols.FieldDeclSymbol)) != null)
            {
                return EvaluateSyntaxItems(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds FieldNameSymbol to the first argument and applies the IsDeclared test in
		/// CheckSyntaxResult. Label 24 then binds RestSymbol to the remaining arguments.
		/// </summary>
		public Flowable EvaluateSyntaxItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil)
            {
                Flowable matches = CheckSyntaxResult(BindSyntaxExpression(exp.car, cframe, env, globals), env, globals);
                return matches.flatmap(new GenericInternalFunction(this, 24, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
		}

		public Flowable BindSyntaxItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSyntaxItemSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindSyntaxItemSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SpecialFormSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Same acceptance rules as CheckMatchResult: empty rejects, a singleton is compared with
		/// Globals.FALSE, and several values go through label 23.
		/// </summary>
		public Flowable CheckSyntaxResult(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable result = ExtendSyntaxEnvironment(env.adjoin((Frame) matchresult), globals);
            if (result == KStream.theEmptyStream)
            {
                result = KStream.theEmptyStream;
            }
            else if (result.isSingletonStream())
            {
                result = result != Globals.FALSE ? matchresult : KStream.theEmptyStream;
            }
            else
            {
                result = result.flatmap(new GenericInternalFunction(this, 23, new object[] { matchresult }));
            }
            return result;
		}

		/// <summary>
		/// Same IsDeclared call as ExtendMatchEnvironment, evaluated in the env extended by this
		/// shape's frame.
		/// </summary>
		public Flowable ExtendSyntaxEnvironment(Environment env, Globals globals) {
            return env.lookupVariable(SpecialFormSymbols.IsDeclaredSymbol).apply(env.lookupVariable(SpecialFormSymbols.FieldNameSymbol).cross(Compound.consFunc, env.lookupVariable(SpecialFormSymbols.BlockContainerSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable BindSyntaxExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SpecialFormSymbols.FieldNameSymbol, exp));
            return cframe;
		}

		/// <summary>
		/// Applies the LookupSyntaxMatch guard to the frame holding the block container. Acceptance
		/// follows the same empty/singleton/many rules, with label 22 filtering multiple values.
		/// </summary>
		public Flowable CheckSyntaxMatch(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable result = LookupSyntaxMatch(env.adjoin((Frame) matchresult), globals);
            if (result == KStream.theEmptyStream)
            {
                result = KStream.theEmptyStream;
            }
            else if (result.isSingletonStream())
            {
                result = result != Globals.FALSE ? matchresult : KStream.theEmptyStream;
            }
            else
            {
                result = result.flatmap(new GenericInternalFunction(this, 22, new object[] { matchresult }));
            }
            return result;
		}

		/// <summary>
		/// Looks up InsideFunctionEnv and flatmaps each of its values through ifinternalfunction
		/// with ifmethod labels 4344 and 4343. 4343 yields Globals.FALSE, and 4344 runs the
		/// CurrentMethodEnv and local-variable-count tests. The guard needs no bindings from the
		/// frame, only values visible through env.
		/// </summary>
		public Flowable LookupSyntaxMatch(Environment env, Globals globals) {
            return env.lookupVariable(SpecialFormSymbols.InsideFunctionEnv).flatmap(new ifinternalfunction(4344, 4343, this, env, globals));
		}

		/// <summary>
		/// Accepts exp only if AMHelper.isType reports it as a NetVardeclContainer, and binds it to
		/// BlockContainerSymbol. The frame itself serves as the one-element result; any other
		/// element gives the empty stream, which ends this candidate position.
		/// </summary>
		public Flowable BindSyntaxMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (AMHelper.isType(SpecialFormSymbols.NetVardeclContainer, exp, env, globals))
            {
                cframe = cframe.addBinding(new Binding(SpecialFormSymbols.BlockContainerSymbol, exp));
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return cframe;
		}

		/// <summary>
		/// Builds the closureid 2 rewrite in an env that already includes a matching frame. First
		/// it defines NewVarNameSymbol as the result of running (NameSymbol) through
		/// MUtils.theexecuting against what GetCompletelyNewVarSymbol's function returns for the
		/// field name, and forces all solutions before the lookups below read it.
		/// </summary>
		public Flowable DefineExecutingVariable(Environment env, Globals globals) {
            ((Sexp) env.defineVariable(SpecialFormSymbols.NewVarNameSymbol, MUtils.theexecuting(new Compound(SpecialFormSymbols.NameSymbol, Compound.nil), env.lookupVariable(SpecialFormSymbols.GetCompletelyNewVarSymbol).apply(env.lookupVariable(SpecialFormSymbols.FieldNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals)))).forceAllSolutions();
            // The argument to SeqSymbol's function is S1, then the container, then S2, then the
            // spliced result of ChangeVarNameSymbol's function on (field name, new name,
            // SegmentSymbol result over the datum followed by S3). appendFunc splices a list and
            // consFunc adds one element. With S1 = (p), container c, S2 empty and a ChangeVarName
            // result (d s), the list is (p c d s).
            return env.lookupVariable(SpecialFormSymbols.SeqSymbol).apply(
                env.lookupVariable(SpecialFormSymbols.S1Symbol).cross(Compound.appendFunc,
                    env.lookupVariable(SpecialFormSymbols.BlockContainerSymbol).cross(Compound.consFunc,
                        env.lookupVariable(SpecialFormSymbols.S2Symbol).cross(Compound.appendFunc,
                            env.lookupVariable(SpecialFormSymbols.ChangeVarNameSymbol).apply(
                                env.lookupVariable(SpecialFormSymbols.FieldNameSymbol).cross(Compound.consFunc,
                                    env.lookupVariable(SpecialFormSymbols.NewVarNameSymbol).cross(Compound.consFunc,
                                        env.lookupVariable(SpecialFormSymbols.SegmentSymbol).apply(
                                            env.lookupVariable(SpecialFormSymbols.DeclarationSymbol).cross(Compound.consFunc,
                                                env.lookupVariable(SpecialFormSymbols.S3Symbol).cross(Compound.appendFunc, Compound.nil)), null, globals)
                                        .cross(Compound.consFunc, Compound.nil))), null, globals)
                            .cross(Compound.appendFunc, Compound.nil)))), null, globals);
		}

		/// <summary>
		/// Entry point of the closureid 1 match: S1, a guarded NetVardeclContainer bound to
		/// BlockContainerSymbol, S2, a FieldsDeclSymbol form bound whole to DeclarationLineSymbol,
		/// then S3. Inside that form, a FieldDeclSymbol field whose first argument passes the
		/// IsDeclared test is located, with F1, F4 and RestSymbol around it.
		/// </summary>
		public Flowable EvaluateDefinition(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            return EvaluateDefinitionSegments(exp, exp, frame, env, globals);
		}

		/// <summary>
		/// Binds S1 to the elements before the container candidate and resumes through label 20.
		/// </summary>
		public Flowable EvaluateDefinitionSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame startFrame = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SpecialFormSymbols.S1Symbol, segment));
            for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
            {
                if ((result = EvaluateDefinitionExpressions(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return result.interleave(new GenericPromise(this, 20, new object[] { exp, iseg, startFrame, env, globals }));
                }
            }
            return EvaluateDefinitionExpressions(exp, cframe, env, globals);
		}

		/// <summary>
		/// The container must pass both the type test and the LookupDefinitionMatch guard. Label 19
		/// then scans the rest of the list for S2 and the declaration.
		/// </summary>
		public Flowable EvaluateDefinitionExpressions(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil)
            {
                Flowable matches = CheckDefinitionMatch(BindDefinitionMatch(exp.car, cframe, env, globals), env, globals);
                return matches.flatmap(new GenericInternalFunction(this, 19, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
		}

		public Flowable EvaluateDefinitionList(Compound exp, Frame cframe, Environment env, Globals globals) {
            return EvaluateDefinitionItems(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds S2 to the elements between the container and the candidate declaration, and
		/// resumes through label 18.
		/// </summary>
		public Flowable EvaluateDefinitionItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame startFrame = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SpecialFormSymbols.S2Symbol, segment));
            for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
            {
                if ((result = EvaluateDefinitionItem(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return result.interleave(new GenericPromise(this, 18, new object[] { exp, iseg, startFrame, env, globals }));
                }
            }
            return EvaluateDefinitionItem(exp, cframe, env, globals);
		}

		/// <summary>
		/// For each frame from the declaration, label 17 binds S3 to the elements after it.
		/// </summary>
		public Flowable EvaluateDefinitionItem(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil)
            {
                Flowable matches = EvaluateDefinitionHead(exp.car, cframe, env, globals);
                return matches.flatmap(new GenericInternalFunction(this, 17, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
		}

		public Flowable BindDefinitionRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindDefinitionSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// S3 covers the elements after the declaration through the end of the list and may be
		/// empty.
		/// </summary>
		public Flowable BindDefinitionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SpecialFormSymbols.S3Symbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Matches the inner field structure first. Label 16 then binds DeclarationLineSymbol to
		/// the whole form, once per inner match.
		/// </summary>
		public Flowable EvaluateDefinitionHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable result = EvaluateDefinitionForm(exp, cframe, env, globals);
            return result.flatmap(new GenericInternalFunction(this, 16, new object[] { exp, env, globals }));
		}

		public Flowable BindDefinitionHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SpecialFormSymbols.DeclarationLineSymbol, exp));
            return cframe;
		}

		/// <summary>
		/// Requires a FieldsDeclSymbol form. Its fields are scanned with F1 bound to those before
		/// the chosen field.
		/// </summary>
		public Flowable EvaluateDefinitionForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SpecialFormSymbols.FieldsDeclSymbol)) != null)
            {
                return EvaluateDefinitionForms(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
		}

		public Flowable EvaluateDefinitionForms(Compound exp, Frame cframe, Environment env, Globals globals) {
            return EvaluateDefinitionFormSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds F1 and resumes through label 15.
		/// </summary>
		public Flowable EvaluateDefinitionFormSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame startFrame = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SpecialFormSymbols.F1Symbol, segment));
            for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
            {
                if ((result = EvaluateDefinitionBody(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return result.interleave(new GenericPromise(this, 15, new object[] { exp, iseg, startFrame, env, globals }));
                }
            }
            return EvaluateDefinitionBody(exp, cframe, env, globals);
		}

		/// <summary>
		/// For each matched field, label 14 binds F4 to the fields after it.
		/// </summary>
		public Flowable EvaluateDefinitionBody(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil)
            {
                Flowable matches = EvaluateDefinitionTarget(exp.car, cframe, env, globals);
                return matches.flatmap(new GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
		}

		public Flowable EvaluateDefinitionBodies(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindDefinitionBody(exp, exp, cframe, env, globals);
		}

		public Flowable BindDefinitionBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SpecialFormSymbols.F4Symbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Requires a FieldDeclSymbol form whose first argument is the field name.
		/// </summary>
		public Flowable EvaluateDefinitionTarget(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SpecialFormSymbols.FieldDeclSymbol)) != null)
            {
                return EvaluateDefinitionTargets(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds FieldNameSymbol and keeps the frame only when the IsDeclared test against the
		/// already bound container holds. Label 13 binds RestSymbol to the remaining arguments.
		/// </summary>
		public Flowable EvaluateDefinitionTargets(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil)
            {
                Flowable matches = CheckDefinitionResult(BindDefinitionName(exp.car, cframe, env, globals), env, globals);
                return matches.flatmap(new GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
		}

		public Flowable EvaluateDefinitionPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindDefinitionPair(exp, exp, cframe, env, globals);
		}

		public Flowable BindDefinitionPair(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SpecialFormSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Same acceptance rules as CheckMatchResult, using label 12 for multi-valued results.
		/// </summary>
		public Flowable CheckDefinitionResult(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable result = ExtendDefinitionEnvironment(env.adjoin((Frame) matchresult), globals);
            if (result == KStream.theEmptyStream)
            {
                result = KStream.theEmptyStream;
            }
            else if (result.isSingletonStream())
            {
                result = result != Globals.FALSE ? matchresult : KStream.theEmptyStream;
            }
            else
            {
                result = result.flatmap(new GenericInternalFunction(this, 12, new object[] { matchresult }));
            }
            return result;
		}

		public Flowable ExtendDefinitionEnvironment(Environment env, Globals globals) {
            return env.lookupVariable(SpecialFormSymbols.IsDeclaredSymbol).apply(env.lookupVariable(SpecialFormSymbols.FieldNameSymbol).cross(Compound.consFunc, env.lookupVariable(SpecialFormSymbols.BlockContainerSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable BindDefinitionName(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SpecialFormSymbols.FieldNameSymbol, exp));
            return cframe;
		}

		/// <summary>
		/// Applies the LookupDefinitionMatch guard to the container frame, using label 11 for
		/// multi-valued results.
		/// </summary>
		public Flowable CheckDefinitionMatch(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable result = LookupDefinitionMatch(env.adjoin((Frame) matchresult), globals);
            if (result == KStream.theEmptyStream)
            {
                result = KStream.theEmptyStream;
            }
            else if (result.isSingletonStream())
            {
                result = result != Globals.FALSE ? matchresult : KStream.theEmptyStream;
            }
            else
            {
                result = result.flatmap(new GenericInternalFunction(this, 11, new object[] { matchresult }));
            }
            return result;
		}

		/// <summary>
		/// Same form as LookupSyntaxMatch, entering the ifmethod chain at labels 4338 and 4337.
		/// </summary>
		public Flowable LookupDefinitionMatch(Environment env, Globals globals) {
            return env.lookupVariable(SpecialFormSymbols.InsideFunctionEnv).flatmap(new ifinternalfunction(4338, 4337, this, env, globals));
		}

		/// <summary>
		/// Same container test and binding as BindSyntaxMatch.
		/// </summary>
		public Flowable BindDefinitionMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (AMHelper.isType(SpecialFormSymbols.NetVardeclContainer, exp, env, globals))
            {
                cframe = cframe.addBinding(new Binding(SpecialFormSymbols.BlockContainerSymbol, exp));
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return cframe;
		}

		/// <summary>
		/// Builds the closureid 1 rewrite the same way as DefineExecutingVariable. The difference
		/// is that SegmentSymbol's function receives DeclarationLineSymbol, the whole
		/// FieldsDeclSymbol form, followed by S3, instead of DeclarationSymbol.
		/// </summary>
		public Flowable DefineFunctionVariable(Environment env, Globals globals) {
            ((Sexp) env.defineVariable(SpecialFormSymbols.NewVarNameSymbol, MUtils.theexecuting(new Compound(SpecialFormSymbols.NameSymbol, Compound.nil), env.lookupVariable(SpecialFormSymbols.GetCompletelyNewVarSymbol).apply(env.lookupVariable(SpecialFormSymbols.FieldNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals)))).forceAllSolutions();
            return env.lookupVariable(SpecialFormSymbols.SeqSymbol).apply(
                env.lookupVariable(SpecialFormSymbols.S1Symbol).cross(Compound.appendFunc,
                    env.lookupVariable(SpecialFormSymbols.BlockContainerSymbol).cross(Compound.consFunc,
                        env.lookupVariable(SpecialFormSymbols.S2Symbol).cross(Compound.appendFunc,
                            env.lookupVariable(SpecialFormSymbols.ChangeVarNameSymbol).apply(
                                env.lookupVariable(SpecialFormSymbols.FieldNameSymbol).cross(Compound.consFunc,
                                    env.lookupVariable(SpecialFormSymbols.NewVarNameSymbol).cross(Compound.consFunc,
                                        env.lookupVariable(SpecialFormSymbols.SegmentSymbol).apply(
                                            env.lookupVariable(SpecialFormSymbols.DeclarationLineSymbol).cross(Compound.consFunc,
                                                env.lookupVariable(SpecialFormSymbols.S3Symbol).cross(Compound.appendFunc, Compound.nil)), null, globals)
                                        .cross(Compound.consFunc, Compound.nil))), null, globals)
                            .cross(Compound.appendFunc, Compound.nil)))), null, globals);
		}

		/// <summary>
		/// Entry point of the closureid 0 match, whose order differs from the other two rules. The
		/// order is S1, then a FieldsDeclSymbol form (bound whole to DeclarationLineSymbol) whose
		/// FieldDeclSymbol field supplies FieldNameSymbol, then S2, then a NetVardeclContainer that
		/// must pass the IsDeclared test for that name, then S3.
		/// </summary>
		public Flowable EvaluateClosureBody(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            return EvaluateClosureSegments(exp, exp, frame, env, globals);
		}

		/// <summary>
		/// Binds S1 to the elements before the declaration candidate and resumes through label 9.
		/// </summary>
		public Flowable EvaluateClosureSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame startFrame = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SpecialFormSymbols.S1Symbol, segment));
            for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
            {
                if ((result = EvaluateClosureExpressions(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return result.interleave(new GenericPromise(this, 9, new object[] { exp, iseg, startFrame, env, globals }));
                }
            }
            return EvaluateClosureExpressions(exp, cframe, env, globals);
		}

		/// <summary>
		/// For each frame from the declaration, label 8 scans the remaining list for S2 and the
		/// container.
		/// </summary>
		public Flowable EvaluateClosureExpressions(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil)
            {
                Flowable matches = EvaluateClosureMatch(exp.car, cframe, env, globals);
                return matches.flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
		}

		public Flowable EvaluateClosureForm(Compound exp, Frame cframe, Environment env, Globals globals) {
            return EvaluateClosureList(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds S2 to the elements between the declaration and the container candidate, and
		/// resumes through label 7.
		/// </summary>
		public Flowable EvaluateClosureList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame startFrame = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SpecialFormSymbols.S2Symbol, segment));
            for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
            {
                if ((result = EvaluateClosureItems(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return result.interleave(new GenericPromise(this, 7, new object[] { exp, iseg, startFrame, env, globals }));
                }
            }
            return EvaluateClosureItems(exp, cframe, env, globals);
		}

		/// <summary>
		/// The container is type-tested and then checked with IsDeclared against the field name
		/// bound from the earlier declaration. Label 6 binds S3 to what follows.
		/// </summary>
		public Flowable EvaluateClosureItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil)
            {
                Flowable matches = CheckClosureResult(BindClosureMatch(exp.car, cframe, env, globals), env, globals);
                return matches.flatmap(new GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
		}

		public Flowable BindClosureSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindClosureRest(exp, exp, cframe, env, globals);
		}

		public Flowable BindClosureRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SpecialFormSymbols.S3Symbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Same acceptance rules as CheckMatchResult, using label 5 for multi-valued results.
		/// </summary>
		public Flowable CheckClosureResult(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            Flowable result = ExtendClosureEnvironment(env.adjoin((Frame) matchresult), globals);
            if (result == KStream.theEmptyStream)
            {
                result = KStream.theEmptyStream;
            }
            else if (result.isSingletonStream())
            {
                result = result != Globals.FALSE ? matchresult : KStream.theEmptyStream;
            }
            else
            {
                result = result.flatmap(new GenericInternalFunction(this, 5, new object[] { matchresult }));
            }
            return result;
		}

		/// <summary>
		/// Here FieldNameSymbol comes from the declaration matched before S2, and
		/// BlockContainerSymbol comes from the element just bound.
		/// </summary>
		public Flowable ExtendClosureEnvironment(Environment env, Globals globals) {
            return env.lookupVariable(SpecialFormSymbols.IsDeclaredSymbol).apply(env.lookupVariable(SpecialFormSymbols.FieldNameSymbol).cross(Compound.consFunc, env.lookupVariable(SpecialFormSymbols.BlockContainerSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable BindClosureMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (AMHelper.isType(SpecialFormSymbols.NetVardeclContainer, exp, env, globals))
            {
                cframe = cframe.addBinding(new Binding(SpecialFormSymbols.BlockContainerSymbol, exp));
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return cframe;
		}

		/// <summary>
		/// Three steps run per frame. EvaluateClosureName matches the FieldsDeclSymbol form. Label
		/// 3 applies the LookupClosureMatch guard in env extended by that frame. Label 4 binds
		/// DeclarationLineSymbol to the whole element. The guard therefore runs right after the
		/// declaration, before any container is bound.
		/// </summary>
		public Flowable EvaluateClosureMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable result = EvaluateClosureName(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { env, globals }));
            return result.flatmap(new GenericInternalFunction(this, 4, new object[] { exp, env, globals }));
		}

		public Flowable BindClosureName(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SpecialFormSymbols.DeclarationLineSymbol, exp));
            return cframe;
		}

		/// <summary>
		/// Same form as LookupSyntaxMatch, entering the ifmethod chain at labels 4332 and 4331.
		/// </summary>
		public Flowable LookupClosureMatch(Environment env, Globals globals) {
            return env.lookupVariable(SpecialFormSymbols.InsideFunctionEnv).flatmap(new ifinternalfunction(4332, 4331, this, env, globals));
		}

		public Flowable EvaluateClosureName(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return EvaluateClosureNameChecked(exp, cframe, env, globals);
		}

		/// <summary>
		/// Requires a FieldsDeclSymbol form. Its fields are scanned for a FieldDeclSymbol field.
		/// </summary>
		public Flowable EvaluateClosureNameChecked(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SpecialFormSymbols.FieldsDeclSymbol)) != null)
            {
                return EvaluateClosureRest(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
		}

		public Flowable EvaluateClosureRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return EvaluateClosureRestSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds F1 to the fields before the candidate and resumes through label 1.
		/// </summary>
		public Flowable EvaluateClosureRestSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame startFrame = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SpecialFormSymbols.F1Symbol, segment));
            for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
            {
                if ((result = EvaluateClosureRestItems(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return result.interleave(new GenericPromise(this, 1, new object[] { exp, iseg, startFrame, env, globals }));
                }
            }
            return EvaluateClosureRestItems(exp, cframe, env, globals);
		}

		/// <summary>
		/// For each matched field, label 0 binds F4 to the fields after it.
		/// </summary>
		public Flowable EvaluateClosureRestItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil)
            {
                Flowable matches = EvaluateClosureParameter(exp.car, cframe, env, globals);
                return matches.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
		}

		public Flowable EvaluateClosureHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindClosureHead(exp, exp, cframe, env, globals);
		}

		public Flowable BindClosureHead(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SpecialFormSymbols.F4Symbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Requires a FieldDeclSymbol form and passes its arguments on.
		/// </summary>
		public Flowable EvaluateClosureParameter(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SpecialFormSymbols.FieldDeclSymbol)) != null)
            {
                return EvaluateClosureBodyTail(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds FieldNameSymbol to the first argument with no IsDeclared test here; the test comes
		/// later, against the container, in CheckClosureResult. RestSymbol takes every argument
		/// after it. An empty argument list fails.
		/// </summary>
		public Flowable EvaluateClosureBodyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SpecialFormSymbols.FieldNameSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindClosureBodyTail(exp, exp, cframe, env, globals);
		}

		public Flowable BindClosureBodyTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe.addBinding(new Binding(SpecialFormSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Builds the closureid 0 rewrite. NewVarNameSymbol is defined as in
		/// DefineExecutingVariable. SeqSymbol's function then receives S1, the declaration form,
		/// S2, one element, and S3. That element is EvalSymbol's function applied to
		/// (ChangeVarNameSymbol's function on field name, new name and container; env.optimize()
		/// cast to Sexp). The container itself does not appear; only that evaluated value stands in
		/// its place.
		/// </summary>
		public Flowable DefineClosureVariable(Environment env, Globals globals) {
            ((Sexp) env.defineVariable(SpecialFormSymbols.NewVarNameSymbol, MUtils.theexecuting(new Compound(SpecialFormSymbols.NameSymbol, Compound.nil), env.lookupVariable(SpecialFormSymbols.GetCompletelyNewVarSymbol).apply(env.lookupVariable(SpecialFormSymbols.FieldNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals)))).forceAllSolutions();
            return env.lookupVariable(SpecialFormSymbols.SeqSymbol).apply(
                env.lookupVariable(SpecialFormSymbols.S1Symbol).cross(Compound.appendFunc,
                    env.lookupVariable(SpecialFormSymbols.DeclarationLineSymbol).cross(Compound.consFunc,
                        env.lookupVariable(SpecialFormSymbols.S2Symbol).cross(Compound.appendFunc,
                            env.lookupVariable(SpecialFormSymbols.EvalSymbol).apply(
                                env.lookupVariable(SpecialFormSymbols.ChangeVarNameSymbol).apply(
                                    env.lookupVariable(SpecialFormSymbols.FieldNameSymbol).cross(Compound.consFunc,
                                        env.lookupVariable(SpecialFormSymbols.NewVarNameSymbol).cross(Compound.consFunc,
                                            env.lookupVariable(SpecialFormSymbols.BlockContainerSymbol).cross(Compound.consFunc, Compound.nil))), null, globals)
                                .cross(Compound.consFunc, ((Sexp) env.optimize()).cross(Compound.consFunc, Compound.nil)), null, globals)
                            .cross(Compound.consFunc, env.lookupVariable(SpecialFormSymbols.S3Symbol).cross(Compound.appendFunc, Compound.nil))))), null, globals);
		}

		/// <summary>
		/// Continuation dispatcher for every GenericInternalFunction and GenericPromise created in
		/// this class. Promise labels (1, 7, 9, 15, 18, 20, 26, 28, 30, 34, 35, 39, 41) resume a
		/// segment scan one cell further, using the exp, iseg and startFrame held in state. Label
		/// 36 tries the second datum shape. Flatmap labels receive the current frame as arg, and
		/// their extra inputs come from state.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label)
            {
                case 0:
                    result = EvaluateClosureHead((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 1:
                    result = EvaluateClosureRestSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                case 2:
                    // Guard-value filter: for each value other than Globals.FALSE it yields the
                    // frame stored in state[0]; FALSE gives the empty stream.
                    if (arg != Globals.FALSE) result = (Flowable) state[0]; else return KStream.theEmptyStream;
                    break;
                case 3:
                    // Guard step for closureid 0. The frame from EvaluateClosureName is adjoined
                    // to the env stored in state[0], and LookupClosureMatch is evaluated there.
                    // The same empty, singleton and multi-valued handling as in the Check methods
                    // decides whether arg passes.
                    Flowable condition = LookupClosureMatch(((Environment) state[0]).adjoin((Frame) arg), (Globals) state[1]);
                    if (condition == KStream.theEmptyStream)
                    {
                        result = KStream.theEmptyStream;
                    }
                    else
                    {
                        if (condition.isSingletonStream())
                        {
                            if (condition != Globals.FALSE) return arg;
                            return KStream.theEmptyStream;
                        }
                        // Several guard values go through label 2, which returns arg once for each
                        // non-FALSE value.
                        return condition.flatmap(new GenericInternalFunction(this, 2, new object[] { arg }));
                    }
                    break;
                case 4:
                    result = BindClosureName((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 5:
                    if (arg != Globals.FALSE) result = (Flowable) state[0]; else return KStream.theEmptyStream;
                    break;
                case 6:
                    result = BindClosureSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 7:
                    result = EvaluateClosureList(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                case 8:
                    result = EvaluateClosureForm((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 9:
                    result = EvaluateClosureSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                case 10:
                    // arg is one element of the match stream. Its head is taken as the frame and
                    // adjoined to the closure's own env field, which is not a parameter of call.
                    // The result passes through the static InternalFunction.addjoinresult, which
                    // labels 10, 21 and 42 all overwrite on each call.
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    result = DefineClosureVariable(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 11:
                    if (arg != Globals.FALSE) result = (Flowable) state[0]; else return KStream.theEmptyStream;
                    break;
                case 12:
                    if (arg != Globals.FALSE) result = (Flowable) state[0]; else return KStream.theEmptyStream;
                    break;
                case 13:
                    result = EvaluateDefinitionPair((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 14:
                    result = EvaluateDefinitionBodies((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 15:
                    result = EvaluateDefinitionFormSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                case 16:
                    result = BindDefinitionHead((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    // The FieldsDeclSymbol form is bound only after its inner fields matched, so
                    // DeclarationLineSymbol is never set for a form without a suitable field.
                    break;
                case 17:
                    result = BindDefinitionRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 18:
                    result = EvaluateDefinitionItems(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                case 19:
                    result = EvaluateDefinitionList((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 20:
                    result = EvaluateDefinitionSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                case 21:
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    result = DefineFunctionVariable(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 22:
                    if (arg != Globals.FALSE) result = (Flowable) state[0]; else return KStream.theEmptyStream;
                    break;
                case 23:
                    if (arg != Globals.FALSE) result = (Flowable) state[0]; else return KStream.theEmptyStream;
                    break;
                case 24:
                    result = BindSyntaxItems((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 25:
                    result = BindSyntaxExpressions((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 26:
                    result = EvaluateSyntaxSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                case 27:
                    result = BindPatternItems((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 28:
                    result = EvaluatePatternSegmentList(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                case 29:
                    result = BindPatternSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 30:
                    result = EvaluatePatternSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                case 31:
                    if (arg != Globals.FALSE) result = (Flowable) state[0]; else return KStream.theEmptyStream;
                    break;
                case 32:
                    result = MatchRestForm((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 33:
                    result = BindRestSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 34:
                    result = EvaluateRestSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                case 35:
                    result = EvaluateFunctorSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                case 36:
                    // The datum and startFrame come from state, not arg: this resumes the second
                    // shape from the same frame the first shape started with.
                    result = EvaluateDatumChecked((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
                    break;
                case 37:
                    result = BindDatum((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 38:
                    result = EvaluateAlternation((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 39:
                    result = EvaluateSequenceSegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                case 40:
                    result = EvaluateSequence((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 41:
                    result = EvaluateBodySegments(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                    break;
                case 42:
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    result = DefineExecutingVariable(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
            }
            // A label with no case returns null.
            return result;
		}
		
		/// <summary>
		/// Selects the rule apply runs (0, 1 or 2). Only the constructor sets it.
		/// </summary>
		private int closureid = 0;

		/// <summary>
		/// Passes env to ClosureAtom. apply later reads it as this.env, and both the match and the
		/// rewrite run in that environment.
		/// </summary>
		public SyntaxClosure(int cid,Environment env,Globals globals):base(env) {
			this.closureid = cid;
		}
		
		/// <summary>
		/// Runs the rule selected by closureid on args. exp decides how matches are used and what
		/// happens on failure. When exp is CallXOperatorSymbol, every match frame is rewritten
		/// through a flatmap. Otherwise only the first frame, taken with getHead, is rewritten. A
		/// closureid outside 0–2 leaves match_result null, which also skips the failure branch, so
		/// null is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable match_result=null;
			switch (this.closureid) {
			case 2:
                match_result = EvaluateBody(args, this.env, globals);
                if (match_result != KStream.theEmptyStream)
                {
                    if (exp != SpecialFormSymbols.CallXOperatorSymbol)
                    {
                        // Only the head frame is rewritten, so later frames in the match stream
                        // are never built.
                        result = DefineExecutingVariable(this.env.adjoin((Frame) match_result.getHead()), globals);
                    }
                    else
                    {
                        // Label 42 runs DefineExecutingVariable once per frame in the stream,
                        // giving one rewrite for each way the pattern matched.
                        result = match_result.flatmap(new GenericInternalFunction(this, 42, new object[] { globals }));
                    }
                }
				break;
			case 1:
                match_result = EvaluateDefinition(args, this.env, globals);
                if (match_result != KStream.theEmptyStream)
                {
                    if (exp != SpecialFormSymbols.CallXOperatorSymbol)
                    {
                        // Closureid 1 counterpart of the head-only path; DefineFunctionVariable
                        // receives the first frame only.
                        result = DefineFunctionVariable(this.env.adjoin((Frame) match_result.getHead()), globals);
                    }
                    else
                    {
                        // Label 21 applies DefineFunctionVariable to each matching frame.
                        result = match_result.flatmap(new GenericInternalFunction(this, 21, new object[] { globals }));
                    }
                }
				break;
			case 0:
                match_result = EvaluateClosureBody(args, this.env, globals);
                if (match_result != KStream.theEmptyStream)
                {
                    if (exp != SpecialFormSymbols.CallXOperatorSymbol)
                    {
                        // Closureid 0 counterpart of the head-only path; DefineClosureVariable
                        // receives the first frame only.
                        result = DefineClosureVariable(this.env.adjoin((Frame) match_result.getHead()), globals);
                    }
                    else
                    {
                        // Label 10 applies DefineClosureVariable to each matching frame.
                        result = match_result.flatmap(new GenericInternalFunction(this, 10, new object[] { globals }));
                    }
                }
				break;
			}
			// On no match, CallXOperatorSymbol gets the empty stream, a SymbolAtom exp is returned
			// unchanged, and anything else, including null, raises UnknownErrorException. The
			// exception message is exp.ToString(), or "Out of the language" when exp is null.
			if (match_result == KStream.theEmptyStream) {
				if (exp == SpecialFormSymbols.CallXOperatorSymbol)
				{
					result = KStream.theEmptyStream;
				}
				else
				    if (exp is SymbolAtom) {
                        result = exp;
                    }
				    else throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			}
			return result;
		}
	}
}
