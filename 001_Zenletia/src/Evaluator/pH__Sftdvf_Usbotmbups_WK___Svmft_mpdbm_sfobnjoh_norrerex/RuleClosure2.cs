/*
 * Matches an argument list against a rule pattern and, on success, builds a call whose head is one
 * of four looked-up functions; the closure id given to the constructor picks the variant. Each
 * variant scans the list for an element that passes a NetVardeclContainer type test and a relation
 * test. It binds the prefix before that element to S1Symbol, the element to StatSymbol and the
 * rest to S4Symbol, and yields further matches lazily by interleaving with promises. apply runs
 * the matcher from an empty frame, then expands the template for the first frame or, for
 * CallXOperatorSymbol, for every frame. Continuations re-enter through numeric labels: call takes
 * 0 to 15, four per variant, and ifmethod takes 4263 to 4294, eight per symbol resolver.
 * Expansions started from call pass the adjoined environment through the static
 * InternalFunction.addjoinresult field, which each one overwrites just before reading it.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_mpdbm_sfobnjoh_norrerex
{
    /// <summary>
    /// Generated code
    /// </summary>
    public class RuleClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
		/// <summary>
		/// Supplies the branch values for the ifinternalfunction chains in the four symbol
		/// resolvers, each owning eight consecutive labels: recursive 4263–4270, alternative
		/// 4271–4278, choice 4279–4286, top level 4287–4294. In a block starting at b, labels b and
		/// b+4 yield FALSE, b+1 and b+5 read IsProfilingEnvironmentsEnv, b+2 and b+6 yield TRUE,
		/// b+3 calls the profiler's StartBlockSymbol handler and b+7 its FinishBlockSymbol handler.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Left null when the label matches no case, and returned that way.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable @__returnVal = null;
            switch (label)
            {
                // Top-level block, finish chain: 4293 is paired with 4294 in the second
                // ifinternalfunction of ResolveSymbols' closing step.
                case 4293:
                    @__returnVal = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    break;
                case 4294:
                    // Builds the one-element list (FinishBlockSymbol), passes it with the value of
                    // ProfilerEnv to MUtils.theexecuting, and applies the result to an empty
                    // argument list; whatever that returns becomes this branch's value.
                    @__returnVal = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Sexp)SpecialFormSymbols.FinishBlockSymbol), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SpecialFormSymbols.ProfilerEnv)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
                    break;
                // Paired with 4292 in the first link of the finish chain.
                case 4291:
                    @__returnVal = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    break;
                // Reads the environment-profiling flag from env at the time the chain runs, not
                // when the closure was built.
                case 4292:
                    @__returnVal = env.lookupVariable(SpecialFormSymbols.IsProfilingEnvironmentsEnv);
                    break;
                // Paired with 4290 in the second link of the start chain.
                case 4289:
                    @__returnVal = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    break;
                case 4290:
                    // Start counterpart of 4294: same theexecuting call with StartBlockSymbol, but
                    // applied to a one-element list holding SearchEnvironmentLabel, built by
                    // crossing it with consFunc onto nil.
                    @__returnVal = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Sexp)SpecialFormSymbols.StartBlockSymbol), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SpecialFormSymbols.ProfilerEnv)).apply(((Sexp)EnvironmentLabels.SearchEnvironmentLabel).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                    break;
                // Paired with 4288 in the first link of ResolveSymbols' start chain.
                case 4287:
                    @__returnVal = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    break;
                case 4288:
                    @__returnVal = env.lookupVariable(SpecialFormSymbols.IsProfilingEnvironmentsEnv);
                    break;
                // Choice block 4279–4286, used by ResolveChoiceSymbols; same value pattern as the
                // top-level block above.
                case 4285:
                    @__returnVal = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    break;
                // Finish-block call for the choice resolver, run after its eval step.
                case 4286:
                    @__returnVal = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Sexp)SpecialFormSymbols.FinishBlockSymbol), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SpecialFormSymbols.ProfilerEnv)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
                    break;
                case 4283:
                    @__returnVal = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    break;
                case 4284:
                    @__returnVal = env.lookupVariable(SpecialFormSymbols.IsProfilingEnvironmentsEnv);
                    break;
                case 4281:
                    @__returnVal = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    break;
                // Start-block call for the choice resolver, tagged with SearchEnvironmentLabel
                // like the other resolvers.
                case 4282:
                    @__returnVal = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Sexp)SpecialFormSymbols.StartBlockSymbol), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SpecialFormSymbols.ProfilerEnv)).apply(((Sexp)EnvironmentLabels.SearchEnvironmentLabel).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                    break;
                case 4279:
                    @__returnVal = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    break;
                case 4280:
                    @__returnVal = env.lookupVariable(SpecialFormSymbols.IsProfilingEnvironmentsEnv);
                    break;
                // Alternative block 4271–4278, used by ResolveAlternativeSymbols; same pattern
                // again.
                case 4277:
                    @__returnVal = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    break;
                // Finish-block call for the alternative resolver.
                case 4278:
                    @__returnVal = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Sexp)SpecialFormSymbols.FinishBlockSymbol), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SpecialFormSymbols.ProfilerEnv)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
                    break;
                case 4275:
                    @__returnVal = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    break;
                case 4276:
                    @__returnVal = env.lookupVariable(SpecialFormSymbols.IsProfilingEnvironmentsEnv);
                    break;
                case 4273:
                    @__returnVal = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    break;
                // Start-block call for the alternative resolver.
                case 4274:
                    @__returnVal = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Sexp)SpecialFormSymbols.StartBlockSymbol), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SpecialFormSymbols.ProfilerEnv)).apply(((Sexp)EnvironmentLabels.SearchEnvironmentLabel).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                    break;
                case 4271:
                    @__returnVal = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    break;
                case 4272:
                    @__returnVal = env.lookupVariable(SpecialFormSymbols.IsProfilingEnvironmentsEnv);
                    break;
                // Recursive block 4263–4270, used by ResolveRecursiveSymbols; same pattern again.
                case 4269:
                    @__returnVal = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    break;
                // Finish-block call for the recursive resolver.
                case 4270:
                    @__returnVal = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Sexp)SpecialFormSymbols.FinishBlockSymbol), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SpecialFormSymbols.ProfilerEnv)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
                    break;
                case 4267:
                    @__returnVal = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    break;
                case 4268:
                    @__returnVal = env.lookupVariable(SpecialFormSymbols.IsProfilingEnvironmentsEnv);
                    break;
                case 4265:
                    @__returnVal = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    break;
                // Start-block call for the recursive resolver.
                case 4266:
                    @__returnVal = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Sexp)SpecialFormSymbols.StartBlockSymbol), Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SpecialFormSymbols.ProfilerEnv)).apply(((Sexp)EnvironmentLabels.SearchEnvironmentLabel).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                    break;
                case 4263:
                    @__returnVal = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    break;
                case 4264:
                    @__returnVal = env.lookupVariable(SpecialFormSymbols.IsProfilingEnvironmentsEnv);
                    break;
            }
            return @__returnVal;
        }
		
		
        /// <summary>
        /// Entry for closure id 3. It starts from the empty PairFrame and passes the list as both
        /// cursor and segment start, so S1 begins at the head with zero length. The result is the
        /// lazy stream of matching frames, or theEmptyStream when no element qualifies.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunTopLevel(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return InterleaveGoals(exp, exp, newframe, env, globals);
		}
		
		
		/// <summary>
		/// Tries each position of exp in turn as the StatSymbol element, with S1 spanning from iseg
		/// up to that position. On the first position that yields frames, it returns them
		/// interleaved with a promise that resumes the scan one element later, so later matches are
		/// computed only on demand. Example: for (a b c) where only b qualifies, a fails, S1 grows
		/// to (a), b succeeds with S4 = (c), and the promise later retries at (c) with S1 = (a b),
		/// which ends empty.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Keeps the frame from before S1 is bound, so a resumed scan binds a fresh segment
			// instead of stacking a second S1 binding on this one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame finalframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable @__returnVal = null;
			
			// Segment *
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segvar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The frame holds segvar itself, so each setEnd below lengthens the S1 the next
			// SolveConjunction sees without adding another binding.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SpecialFormSymbols.S1Symbol, segvar));
			// An empty list skips the loop and falls straight to the final empty result.
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// A non-empty result ends the scan here; label 14 in call reruns this method on
				// exp.cdr with the saved iseg and finalframe.
				if ((@__returnVal = SolveConjunction(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return @__returnVal.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 14, new object[] { exp, iseg, finalframe, env, globals }));
				// Advancing past a failed element and extending S1 to it keeps the rule that S1
				// always ends exactly where exp begins.
				exp = exp.cdr;
				segvar.setEnd(exp);
			}
			// Reached only with exp at nil, where SolveConjunction returns theEmptyStream, so a
			// scan with no qualifying element ends empty.
			return SolveConjunction(exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Tests the head of exp as the StatSymbol element. For each frame that survives the type
		/// and relation filters, it binds the remaining tail through label 13 (SolveSequence). The
		/// nil case returns theEmptyStream, which the interleave loops rely on to end their scans.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveConjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// BindIfVariable gives either one frame or theEmptyStream; FilterMatch then drops
				// the frame unless the relation holds for it.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tframes = FilterMatch(BindIfVariable(exp.car, cframe, env, globals), env, globals);
				// exp.cdr is captured here because the tail after the matched element becomes the
				// S4Symbol segment.
				return tframes.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[] { exp.cdr, env, globals }));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Reached from call label 13 with a frame that passed the filter; passes the tail as both
		/// start and segment start to bind all of it as S4.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Binds S4Symbol to a segment from exp to the end of the list and returns the extended
		/// frame, which serves as a one-frame stream. An empty tail gives an empty S4 segment.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SpecialFormSymbols.S4Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Keeps a candidate frame only when ApplyRelation holds for it. The frame is adjoined to
		/// env so the relation can read S1Symbol and StatSymbol; S4Symbol is not bound yet at this
		/// point. A single result keeps the frame unless it is Globals.FALSE. A multi-valued result
		/// yields the frame once per non-FALSE value through label 12, so values TRUE, FALSE, TRUE
		/// give the frame twice.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			//#match
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable testresult = null;
				// The cast relies on a non-empty matchresult being a Frame, which holds for what
				// BindIfVariable returns.
				testresult = ApplyRelation(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				// if testresult is empty stream, the if-exp fails
				if (testresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					testresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (testresult.isSingletonStream())
				{
					// The singleton stream is compared by reference with Globals.FALSE, so any
					// other single value, not only TRUE, lets the frame through.
					if (testresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						testresult = matchresult;
					else
						testresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Label 12 in call returns the captured frame for each non-FALSE value and
					// theEmptyStream for each FALSE.
					testresult = testresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] { matchresult }));
				}
				return testresult;
			}
		}
		
		/// <summary>
		/// Calls the function bound to IsDeclarationInSymbol with three arguments: the StatSymbol
		/// element, the OfVarUsedInSymbol symbol itself, and the result of calling the BagSymbol
		/// function. S1 is spread into Bag's arguments by appending the segment onto nil, while the
		/// outer arguments are joined with consFunc.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRelation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SpecialFormSymbols.IsDeclarationInSymbol).apply(env.lookupVariable(SpecialFormSymbols.StatSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp)SpecialFormSymbols.OfVarUsedInSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SpecialFormSymbols.BagSymbol).apply(env.lookupVariable(SpecialFormSymbols.S1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		
		
		
		/// <summary>
		/// Accepts exp only when AMHelper.isType reports it as a NetVardeclContainer in this env.
		/// An accepted element extends the frame with StatSymbol bound to exp; any other element
		/// yields theEmptyStream, so the scan moves on.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIfVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SpecialFormSymbols.NetVardeclContainer, exp, env, globals))
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SpecialFormSymbols.StatSymbol, exp));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			return cframe;
		}
		
		
		/// <summary>
		/// Builds the result for one matched frame by calling the function bound to TrySymbol. Its
		/// arguments are the elements returned by QualifyVarRefSymbol applied to the resolved value
		/// and S1, then the StatSymbol element, then the elements of S4. ResolveSymbols is
		/// evaluated before QualifyVarRef is called, so its profiling and eval side effects come
		/// first.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SpecialFormSymbols.TrySymbol).apply(env.lookupVariable(SpecialFormSymbols.QualifyVarRefSymbol).apply(ResolveSymbols(env, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SpecialFormSymbols.S1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SpecialFormSymbols.StatSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SpecialFormSymbols.S4Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		
		
		/// <summary>
		/// Calls the EvalSymbol function with the quoted FoundVarNameSymbol and the value of
		/// SearchDeclAndRefEnv, defines the result as ResultSymbol, and returns it by reading that
		/// variable back. Profiler start and finish chains bracket the eval. Each of the three
		/// steps ends in forceAllSolutions, so the side effects happen now and in this order rather
		/// than when a lazy stream is later consumed.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSymbols(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Start chain: IsProfilingEnv is threaded through ifinternalfunction with labels
			// 4288/4287 and then 4290/4289, whose values come from ifmethod; 4290 is the branch
			// that opens a profiler block tagged SearchEnvironmentLabel.
			env
				.lookupVariable(SpecialFormSymbols.IsProfilingEnv)
				.flatmap(
				new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4288, 4287, this,
				env, globals))
				.flatmap(
				new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4290, 4289, this,
				env, globals)).forceAllSolutions();
			
			((Sexp)env.defineVariable(SpecialFormSymbols.ResultSymbol, env.lookupVariable(SpecialFormSymbols.EvalSymbol).apply(((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(SpecialFormSymbols.FoundVarNameSymbol)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SpecialFormSymbols.SearchDeclAndRefEnv).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			// Finish chain, run after the eval: labels 4292/4291 and then 4294/4293, where 4294
			// closes the profiler block with an empty argument list.
			env
				.lookupVariable(SpecialFormSymbols.IsProfilingEnv)
				.flatmap(
				new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4292, 4291, this,
				env, globals))
				.flatmap(
				new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4294, 4293, this,
				env, globals)).forceAllSolutions();
			// Reads back the value the eval step defined, so the caller gets the eval result
			// rather than anything the profiler chains produced.
			return env.lookupVariable(SpecialFormSymbols.ResultSymbol);
		}
		
		
		
        /// <summary>
        /// Entry for closure id 2; same shape as RunTopLevel, but drives InterleaveChoices.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunChoice(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return InterleaveChoices(exp, exp, newframe, env, globals);
		}
		
		
		/// <summary>
		/// Same prefix scan as InterleaveGoals, built on SolveChoiceBranch, with S1 always ending
		/// where exp begins.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveChoices(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Frame without S1, reused by the resumed scan so it binds a fresh segment.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame finalframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable @__returnVal = null;
			
			// Segment *
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segvar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// segvar is shared with the frame, so setEnd in the loop lengthens this binding in
			// place.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SpecialFormSymbols.S1Symbol, segvar));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Label 10 in call resumes this scan on exp.cdr once the current matches are used
				// up.
				if ((@__returnVal = SolveChoiceBranch(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return @__returnVal.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new object[] { exp, iseg, finalframe, env, globals }));
				// Advance past a failed element and extend S1 over it.
				exp = exp.cdr;
				segvar.setEnd(exp);
			}
			// exp is nil here, so this returns theEmptyStream.
			return SolveChoiceBranch(exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Choice counterpart of SolveConjunction: type test, then FilterChoice, then label 9 binds
		/// the tail as S4.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveChoiceBranch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// A rejected element yields theEmptyStream from BindIfChoiceVariable, and
				// FilterChoice passes that straight through.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tframes = FilterChoice(BindIfChoiceVariable(exp.car, cframe, env, globals), env, globals);
				// exp.cdr captured for SolveChoice, which binds it as S4Symbol.
				return tframes.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Reached from call label 9 with a frame that passed FilterChoice.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveChoice(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindChoiceSegment(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Binds S4Symbol to the segment from exp to the end of the list and returns the extended
		/// frame as a one-frame stream.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindChoiceSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SpecialFormSymbols.S4Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Same filtering rules as FilterMatch, using ApplyChoiceRelation; multi-valued results go
		/// through label 8.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterChoice(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			//#match
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable testresult = null;
				// The candidate frame is adjoined so the relation reads its S1 and StatSymbol
				// bindings.
				testresult = ApplyChoiceRelation(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				// if testresult is empty stream, the if-exp fails
				if (testresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					testresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (testresult.isSingletonStream())
				{
					// Reference comparison with Globals.FALSE; any other singleton value keeps the
					// frame.
					if (testresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						testresult = matchresult;
					else
						testresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Label 8 returns the frame for each non-FALSE value.
					testresult = testresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { matchresult }));
				}
				return testresult;
			}
		}
		
		/// <summary>
		/// Builds the same IsDeclarationInSymbol call as ApplyRelation: StatSymbol,
		/// OfVarUsedInSymbol, and Bag over the elements of S1.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyChoiceRelation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SpecialFormSymbols.IsDeclarationInSymbol).apply(env.lookupVariable(SpecialFormSymbols.StatSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp)SpecialFormSymbols.OfVarUsedInSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SpecialFormSymbols.BagSymbol).apply(env.lookupVariable(SpecialFormSymbols.S1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		
		
		
		/// <summary>
		/// Same NetVardeclContainer test and StatSymbol binding as BindIfVariable.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIfChoiceVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SpecialFormSymbols.NetVardeclContainer, exp, env, globals))
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SpecialFormSymbols.StatSymbol, exp));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			return cframe;
		}
		
		
		/// <summary>
		/// Choice template: same argument layout as ExpandTemplate, but the head function is the
		/// one bound to ForSymbol and the resolved value comes from ResolveChoiceSymbols.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandChoiceTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SpecialFormSymbols.ForSymbol).apply(env.lookupVariable(SpecialFormSymbols.QualifyVarRefSymbol).apply(ResolveChoiceSymbols(env, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SpecialFormSymbols.S1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SpecialFormSymbols.StatSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SpecialFormSymbols.S4Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		
		
		/// <summary>
		/// Choice resolver: the same three forced steps as ResolveSymbols, with ifmethod labels
		/// 4279–4286.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveChoiceSymbols(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Start chain through labels 4280/4279 and 4282/4281; 4282 opens the profiler block.
			env
				.lookupVariable(SpecialFormSymbols.IsProfilingEnv)
				.flatmap(
				new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4280, 4279, this,
				env, globals))
				.flatmap(
				new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4282, 4281, this,
				env, globals)).forceAllSolutions();
			
			((Sexp)env.defineVariable(SpecialFormSymbols.ResultSymbol, env.lookupVariable(SpecialFormSymbols.EvalSymbol).apply(((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(SpecialFormSymbols.FoundVarNameSymbol)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SpecialFormSymbols.SearchDeclAndRefEnv).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			// Finish chain through labels 4284/4283 and 4286/4285; 4286 closes the block.
			env
				.lookupVariable(SpecialFormSymbols.IsProfilingEnv)
				.flatmap(
				new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4284, 4283, this,
				env, globals))
				.flatmap(
				new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4286, 4285, this,
				env, globals)).forceAllSolutions();
			// Returns the value the eval step defined under ResultSymbol.
			return env.lookupVariable(SpecialFormSymbols.ResultSymbol);
		}
		
		
		
        /// <summary>
        /// Entry for closure id 1; same shape as RunTopLevel, but drives InterleaveAlternatives.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return InterleaveAlternatives(exp, exp, newframe, env, globals);
		}
		
		
		/// <summary>
		/// Same prefix scan as InterleaveGoals, built on SolveAlternativeBranch.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Frame without S1, used when the scan is resumed.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame finalframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable @__returnVal = null;
			
			// Segment *
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segvar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// segvar is shared with the frame, so later setEnd calls lengthen S1 in place.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SpecialFormSymbols.S1Symbol, segvar));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Label 6 in call resumes this scan on exp.cdr.
				if ((@__returnVal = SolveAlternativeBranch(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return @__returnVal.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[] { exp, iseg, finalframe, env, globals }));
				// Advance past a failed element and extend S1 over it.
				exp = exp.cdr;
				segvar.setEnd(exp);
			}
			// exp is nil here, so the result is theEmptyStream.
			return SolveAlternativeBranch(exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Alternative counterpart of SolveConjunction; label 5 binds the tail as S4.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAlternativeBranch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Type test first, then FilterAlternative applies the relation to the surviving
				// frame.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tframes = FilterAlternative(BindIfAlternativeVariable(exp.car, cframe, env, globals), env, globals);
				// exp.cdr captured for SolveAlternative.
				return tframes.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Reached from call label 5 with a frame that passed FilterAlternative.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindAlternativeSegment(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Binds S4Symbol to the segment from exp to the end of the list and returns the extended
		/// frame.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SpecialFormSymbols.S4Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Same filtering rules as FilterMatch, using ApplyAlternativeRelation; multi-valued
		/// results go through label 4.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterAlternative(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			//#match
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable testresult = null;
				// Adjoining the candidate frame lets the relation read S1 and StatSymbol.
				testresult = ApplyAlternativeRelation(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				// if testresult is empty stream, the if-exp fails
				if (testresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					testresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (testresult.isSingletonStream())
				{
					// Reference comparison with Globals.FALSE; any other singleton value keeps the
					// frame.
					if (testresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						testresult = matchresult;
					else
						testresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Label 4 returns the frame for each non-FALSE value.
					testresult = testresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { matchresult }));
				}
				return testresult;
			}
		}
		
		/// <summary>
		/// Same IsDeclarationInSymbol call as ApplyRelation, built from StatSymbol,
		/// OfVarUsedInSymbol and Bag over S1.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAlternativeRelation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SpecialFormSymbols.IsDeclarationInSymbol).apply(env.lookupVariable(SpecialFormSymbols.StatSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp)SpecialFormSymbols.OfVarUsedInSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SpecialFormSymbols.BagSymbol).apply(env.lookupVariable(SpecialFormSymbols.S1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		
		
		
		/// <summary>
		/// Same NetVardeclContainer test and StatSymbol binding as BindIfVariable.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIfAlternativeVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SpecialFormSymbols.NetVardeclContainer, exp, env, globals))
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SpecialFormSymbols.StatSymbol, exp));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			return cframe;
		}
		
		
		/// <summary>
		/// Alternative template: same argument layout as ExpandTemplate, but headed by the function
		/// bound to WhileSymbol, with the value from ResolveAlternativeSymbols.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAlternativeTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SpecialFormSymbols.WhileSymbol).apply(env.lookupVariable(SpecialFormSymbols.QualifyVarRefSymbol).apply(ResolveAlternativeSymbols(env, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SpecialFormSymbols.S1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SpecialFormSymbols.StatSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SpecialFormSymbols.S4Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		
		
		/// <summary>
		/// Alternative resolver: the same three forced steps as ResolveSymbols, with ifmethod
		/// labels 4271–4278.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveAlternativeSymbols(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Start chain through labels 4272/4271 and 4274/4273; 4274 opens the profiler block.
			env
				.lookupVariable(SpecialFormSymbols.IsProfilingEnv)
				.flatmap(
				new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4272, 4271, this,
				env, globals))
				.flatmap(
				new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4274, 4273, this,
				env, globals)).forceAllSolutions();
			
			((Sexp)env.defineVariable(SpecialFormSymbols.ResultSymbol, env.lookupVariable(SpecialFormSymbols.EvalSymbol).apply(((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(SpecialFormSymbols.FoundVarNameSymbol)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SpecialFormSymbols.SearchDeclAndRefEnv).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			// Finish chain through labels 4276/4275 and 4278/4277; 4278 closes the block.
			env
				.lookupVariable(SpecialFormSymbols.IsProfilingEnv)
				.flatmap(
				new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4276, 4275, this,
				env, globals))
				.flatmap(
				new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4278, 4277, this,
				env, globals)).forceAllSolutions();
			// Returns the eval result stored under ResultSymbol.
			return env.lookupVariable(SpecialFormSymbols.ResultSymbol);
		}
		
		
		
        /// <summary>
        /// Entry for closure id 0; same shape as RunTopLevel, but drives InterleaveRecursive.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRecursive(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return InterleaveRecursive(exp, exp, newframe, env, globals);
		}
		
		
		/// <summary>
		/// Same prefix scan as InterleaveGoals, built on SolveRecursiveBranch.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveRecursive(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Frame without S1, used when the scan is resumed.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame finalframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable @__returnVal = null;
			
			// Segment *
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segvar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// segvar is shared with the frame, so setEnd lengthens S1 in place.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SpecialFormSymbols.S1Symbol, segvar));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Label 2 in call resumes this scan on exp.cdr.
				if ((@__returnVal = SolveRecursiveBranch(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    return @__returnVal.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] { exp, iseg, finalframe, env, globals }));
				// Advance past a failed element and extend S1 over it.
				exp = exp.cdr;
				segvar.setEnd(exp);
			}
			// exp is nil here, so the result is theEmptyStream.
			return SolveRecursiveBranch(exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Recursive counterpart of SolveConjunction; label 1 binds the tail as S4.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveRecursiveBranch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Type test first, then FilterRecursive applies the relation.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable tframes = FilterRecursive(BindIfRecursiveVariable(exp.car, cframe, env, globals), env, globals);
				// exp.cdr captured for SolveRecursive.
				return tframes.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		
		/// <summary>
		/// Reached from call label 1 with a frame that passed FilterRecursive.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveRecursive(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRecursiveSegment(exp, exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Binds S4Symbol to the segment from exp to the end of the list and returns the extended
		/// frame.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRecursiveSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SpecialFormSymbols.S4Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Same filtering rules as FilterMatch, using ApplyRecursiveRelation; multi-valued results
		/// go through label 0.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterRecursive(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			//#match
			if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable testresult = null;
				// Adjoining the candidate frame lets the relation read S1 and StatSymbol.
				testresult = ApplyRecursiveRelation(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				// if testresult is empty stream, the if-exp fails
				if (testresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					testresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (testresult.isSingletonStream())
				{
					// Reference comparison with Globals.FALSE; any other singleton value keeps the
					// frame.
					if (testresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						testresult = matchresult;
					else
						testresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Label 0 returns the frame for each non-FALSE value.
					testresult = testresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { matchresult }));
				}
				return testresult;
			}
		}
		
		/// <summary>
		/// Same IsDeclarationInSymbol call as ApplyRelation, built from StatSymbol,
		/// OfVarUsedInSymbol and Bag over S1.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRecursiveRelation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SpecialFormSymbols.IsDeclarationInSymbol).apply(env.lookupVariable(SpecialFormSymbols.StatSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Sexp)SpecialFormSymbols.OfVarUsedInSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SpecialFormSymbols.BagSymbol).apply(env.lookupVariable(SpecialFormSymbols.S1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		
		
		
		/// <summary>
		/// Same NetVardeclContainer test and StatSymbol binding as BindIfVariable.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIfRecursiveVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SpecialFormSymbols.NetVardeclContainer, exp, env, globals))
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SpecialFormSymbols.StatSymbol, exp));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			return cframe;
		}
		
		
		/// <summary>
		/// Recursive template: same argument layout as ExpandTemplate, but headed by the function
		/// bound to DoSymbol, with the value from ResolveRecursiveSymbols.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRecursiveTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SpecialFormSymbols.DoSymbol).apply(env.lookupVariable(SpecialFormSymbols.QualifyVarRefSymbol).apply(ResolveRecursiveSymbols(env, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SpecialFormSymbols.S1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SpecialFormSymbols.StatSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SpecialFormSymbols.S4Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		
		
		/// <summary>
		/// Recursive resolver: the same three forced steps as ResolveSymbols, with ifmethod labels
		/// 4263–4270.
		/// </summary>
		public virtual Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveRecursiveSymbols(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Start chain through labels 4264/4263 and 4266/4265; 4266 opens the profiler block.
			env
				.lookupVariable(SpecialFormSymbols.IsProfilingEnv)
				.flatmap(
				new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4264, 4263, this,
				env, globals))
				.flatmap(
				new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4266, 4265, this,
				env, globals)).forceAllSolutions();
			
			((Sexp)env.defineVariable(SpecialFormSymbols.ResultSymbol, env.lookupVariable(SpecialFormSymbols.EvalSymbol).apply(((Sexp)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(SpecialFormSymbols.FoundVarNameSymbol)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SpecialFormSymbols.SearchDeclAndRefEnv).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			// Finish chain through labels 4268/4267 and 4270/4269; 4270 closes the block.
			env
				.lookupVariable(SpecialFormSymbols.IsProfilingEnv)
				.flatmap(
				new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4268, 4267, this,
				env, globals))
				.flatmap(
				new Zenletia.Kablok.Runtime.utils.ifinternalfunction(4270, 4269, this,
				env, globals)).forceAllSolutions();
			// Returns the eval result stored under ResultSymbol.
			return env.lookupVariable(SpecialFormSymbols.ResultSymbol);
		}

		/// <summary>
		/// Runs the continuations that this class's promises and internal functions were built
		/// with. state holds the values captured when the continuation was created, and arg is the
		/// stream element being mapped. The labels form four blocks: 0–3 recursive, 4–7
		/// alternative, 8–11 choice, 12–15 top level. In each block the first label filters a
		/// relation value, the second binds the tail segment, the third resumes the prefix scan and
		/// the fourth expands one frame. An unlisted label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable @__returnVal = null;
            switch (label)
            {
                // Filter step for FilterRecursive: state[0] is the candidate frame, kept for any
                // value except Globals.FALSE.
                case 0:
                    if ((System.Object) arg != (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        @__returnVal = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // arg is a frame that passed FilterRecursive, and state[0] is the tail after its
                // matched element.
                case 1:
                    @__returnVal = SolveRecursive((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]
                    , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, 
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], 
                    (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                // Resumes InterleaveRecursive one element past the last match, with state[1] the
                // original list start and state[2] the frame from before S1 was bound.
                case 2:
                    @__returnVal = InterleaveRecursive(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr,
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                    break;
                // Expands one frame when apply was called with CallXOperatorSymbol: arg.getHead()
                // is adjoined to the inherited env and stored in the static addjoinresult, which
                // the next line reads at once.
                case 3:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    @__returnVal = ExpandRecursiveTemplate(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,
                    (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                // Filter step for FilterAlternative, same rule as label 0.
                case 4:
                    if ((System.Object) arg != (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        @__returnVal = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Tail binding after a successful alternative branch.
                case 5:
                    @__returnVal = SolveAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]
                    , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, 
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], 
                    (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                // Resumes InterleaveAlternatives one element later, using the captured list start
                // and the frame from before S1 was bound.
                case 6:
                    @__returnVal = InterleaveAlternatives(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr,
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                    break;
                // Per-frame alternative expansion, passed through addjoinresult like label 3.
                case 7:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    @__returnVal = ExpandAlternativeTemplate(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,
                    (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                // Filter step for FilterChoice, same rule as label 0.
                case 8:
                    if ((System.Object) arg != (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        @__returnVal = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Tail binding after a successful choice branch.
                case 9:
                    @__returnVal = SolveChoice((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]
                    , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, 
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], 
                    (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                // Resumes InterleaveChoices one element later.
                case 10:
                    @__returnVal = InterleaveChoices(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr,
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                    break;
                // Per-frame choice expansion through addjoinresult.
                case 11:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    @__returnVal = ExpandChoiceTemplate(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,
                    (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                // Filter step for FilterMatch, same rule as label 0.
                case 12:
                    if ((System.Object) arg != (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                        @__returnVal = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
                    else
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Tail binding after a successful top-level match.
                case 13:
                    @__returnVal = SolveSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]
                    , (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, 
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], 
                    (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
                // Resumes InterleaveGoals one element later.
                case 14:
                    @__returnVal = InterleaveGoals(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr,
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                    break;
                // Per-frame top-level expansion through addjoinresult.
                case 15:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    @__returnVal = ExpandTemplate(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,
                    (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
            }
            return @__returnVal;
        }
		/// <summary>
		/// Selects the rule variant in apply: 3 is top level (TrySymbol), 2 choice (ForSymbol), 1
		/// alternative (WhileSymbol), 0 recursive (DoSymbol).
		/// </summary>
		private int closureid = 0;
		
		/// <summary>
		/// env is handed to the base ClosureAtom; apply and the expansion labels in call read it
		/// back as the inherited env.
		/// </summary>
		public RuleClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
        {
			this.closureid = cid;
		}
		
		/// <summary>
		/// Runs the variant chosen by closureid on args. With at least one match, an exp other than
		/// CallXOperatorSymbol expands only the first frame, while CallXOperatorSymbol maps every
		/// frame through the variant's expansion label (15, 11, 7 or 3). With no match,
		/// CallXOperatorSymbol gives theEmptyStream, a SymbolAtom exp is returned unchanged, and
		/// anything else throws UnknownErrorException. A closureid outside 0–3 leaves pframe null,
		/// which matches neither test, so apply returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable @__returnVal = null;
			// Stays null only when closureid selects no case.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable pframe = null;
			switch (closureid)
			{
                // Top-level variant: RunTopLevel, then ExpandTemplate.
                case 3:
                    pframe = RunTopLevel(args, env, globals);
                    // exp is compared by reference with CallXOperatorSymbol to choose between
                    // expanding the first match and expanding all of them.
                    if (pframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        if (exp != SpecialFormSymbols.CallXOperatorSymbol)
                            @__returnVal = ExpandTemplate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)pframe.getHead()), globals);
                        else
                            @__returnVal = pframe.flatmap(
                                new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
                                    this,
                                    15, new object[] { globals }));
                    break;
                // Choice variant: RunChoice, then ExpandChoiceTemplate or label 11 per frame.
                case 2:
                    pframe = RunChoice(args, env, globals);
                    if (pframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        if (exp != SpecialFormSymbols.CallXOperatorSymbol)
                            @__returnVal = ExpandChoiceTemplate((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) pframe.getHead())), globals);
                        else
                            @__returnVal = pframe.flatmap(
                                new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
                                    this,
                                    11, new object[] { globals }));
                    break;
                // Alternative variant: RunAlternative, then ExpandAlternativeTemplate or label 7
                // per frame.
                case 1:
                    pframe = RunAlternative(args, env, globals);
                    if (pframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        if (exp != SpecialFormSymbols.CallXOperatorSymbol)
                            @__returnVal = ExpandAlternativeTemplate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)pframe.getHead()), globals);
                        else
                            @__returnVal = pframe.flatmap(
                                new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
                                    this,
                                    7, new object[] { globals }));
                    break;
                // Recursive variant: RunRecursive, then ExpandRecursiveTemplate or label 3 per
                // frame.
                case 0:
                    pframe = RunRecursive(args, env, globals);
                    if (pframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        if (exp != SpecialFormSymbols.CallXOperatorSymbol)
                            @__returnVal = ExpandRecursiveTemplate((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) pframe.getHead())), globals);
                        else
                            @__returnVal = pframe.flatmap(
                                new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
                                    this,
                                    3, new object[] { globals }));
                    break;
			}
			// Fallback when the matcher found nothing. The exception message is exp.ToString(), or
			// "Out of the language" when exp is null.
			if (pframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if (exp == SpecialFormSymbols.CallXOperatorSymbol)
					@__returnVal = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					@__returnVal = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			return @__returnVal;
		}
	}
}
