/*
 * Compiled form of four query functions in one closure class; closureid picks which one runs.
 * apply checks the argument count, binds the arguments in a fresh frame over the captured
 * environment and runs the matching Run* body. Each body evaluates a profiling flag through a
 * conditional chain that can send the profiler start-block and finish-block messages around the
 * main computation. It computes a symbol-table result by calling functions looked up in the
 * environment. For three of the bodies, the start-block label is built by formatting a quoted form
 * to text and matching its characters with backtracking Match* chains. Branch points and
 * backtracking points are integer labels that ifmethod and call dispatch on.
 */
namespace Zenletia.JLCA.Closures5
{
	/// <summary>
	/// One instance stands for one of four functions, chosen by closureid. The environment handed
	/// to the base class is the scope apply binds into; apply reads it through the inherited env
	/// field, not from the caller. The class is also the target of its own continuations:
	/// ifinternalfunction objects call back into ifmethod, and GenericPromise and
	/// GenericInternalFunction objects call back into call, each carrying an integer label.
	/// </summary>
	public class RelationClosure
		: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the body apply runs. 3 takes the RefSymbol/NameSymbol/ParamListSymbol form, 2
		/// the HandleSymbol/NameSymbol/ParamListSymbol form, 1 the NameSymbol/ParamListSymbol form
		/// and 0 a single NameSymbol. It is set only in the constructor.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// env goes to the base class as the closure's captured scope. globals is not kept, because
		/// apply receives a globals value on every call.
		/// </summary>
		public RelationClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Serves the branch labels that this class passes to ifinternalfunction. Labels come in
		/// pairs, one pair per ifinternalfunction, and ifinternalfunction decides which label of a
		/// pair runs. In every pair except 2864/2863, the first label computes something (a
		/// variable lookup, a profiler message or a predicate call) and the second yields the
		/// constant TRUE or FALSE. A label with no case leaves returns at null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returns = null;
			switch (label)
			{
				// Pair 2870/2869 is the second step of RunAppendQuery's closing chain. 2870 sends
				// the finish-block message and 2869 yields TRUE.
				case (2869):
				{
					returns = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				}

				case (2870):
				{
					// MUtils.theexecuting combines the one-element form (FinishBlockSymbol) with
					// the profiler object looked up in env. Applying the result to the empty list
					// sends that message with no arguments. The same expression recurs in cases
					// 2858, 2850 and 2842.
					returns = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolTableAtoms.FinishBlockSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
					break;
				}

				// Pair 2868/2867 is the first step of that closing chain. 2868 reads
				// IsProfilingSymbolTableSymbol and 2867 yields FALSE, so the value fed to the
				// finish-block step is either that second flag or FALSE.
				case (2867):
				{
					returns = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;
				}

				case (2868):
				{
					returns = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
					break;
				}

				// Pair 2866/2865 is the last step of BuildAppendRelations' result. 2866 applies
				// the function bound to IsFromUserStSymbol to the one-element list (TypeHandle),
				// and 2865 yields FALSE.
				case (2865):
				{
					returns = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;
				}

				case (2866):
				{
					// TypeHandleSymbol is read here, when the label runs, so it sees the value
					// BuildAppendRelations defined before building this chain.
					returns = env.lookupVariable(SymbolTableAtoms.IsFromUserStSymbol).apply(env.lookupVariable(SymbolTableAtoms.TypeHandleSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					break;
				}

				// Pair 2864/2863 receives the result of comparing TypeHandle with ZeroInteger.
				// 2864 yields FALSE and 2863 yields TRUE, so this step turns the comparison into
				// one of the two constants before the 2866/2865 step sees it.
				case (2863):
				{
					returns = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				}

				case (2864):
				{
					returns = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;
				}

				// Pair 2862/2861 is the second step of RunAppendQuery's opening chain. 2862 sends
				// the start-block message and 2861 yields TRUE.
				case (2861):
				{
					returns = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				}

				case (2862):
				{
					// Unlike finish-block, start-block gets one argument: the list built with
					// cross and consFunc around ResolveAppendResult's value. ResolveAppendResult
					// runs only when this case is reached, so its format-and-match work happens
					// only on this branch.
					returns = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolTableAtoms.StartBlockSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(ResolveAppendResult(env, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					break;
				}

				// Pair 2860/2859 is the first step of RunAppendQuery's opening chain. 2860 reads
				// IsProfilingSymbolTableSymbol and 2859 yields FALSE.
				case (2859):
				{
					returns = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;
				}

				case (2860):
				{
					returns = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
					break;
				}

				// Pairs 2858/2857 and 2856/2855 form RunSecondaryQuery's closing chain, laid out
				// like 2870/2869 and 2868/2867.
				case (2857):
				{
					returns = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				}

				case (2858):
				{
					returns = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolTableAtoms.FinishBlockSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
					break;
				}

				case (2855):
				{
					returns = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;
				}

				case (2856):
				{
					returns = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
					break;
				}

				// Pairs 2854/2853 and 2852/2851 form RunSecondaryQuery's opening chain. 2854
				// passes ResolveSecondaryResult's value as the start-block argument.
				case (2853):
				{
					returns = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				}

				case (2854):
				{
					returns = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolTableAtoms.StartBlockSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(ResolveSecondaryResult(env, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					break;
				}

				case (2851):
				{
					returns = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;
				}

				case (2852):
				{
					returns = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
					break;
				}

				// Pairs 2850/2849 and 2848/2847 form RunSingleRelation's closing chain, with the
				// same finish-block message.
				case (2849):
				{
					returns = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				}

				case (2850):
				{
					returns = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolTableAtoms.FinishBlockSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
					break;
				}

				case (2847):
				{
					returns = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;
				}

				case (2848):
				{
					returns = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
					break;
				}

				// Pairs 2846/2845 and 2844/2843 form RunSingleRelation's opening chain. 2846
				// passes EvaluateSingleQuery's value as the start-block argument.
				case (2845):
				{
					returns = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				}

				case (2846):
				{
					returns = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolTableAtoms.StartBlockSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(EvaluateSingleQuery(env, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					break;
				}

				case (2843):
				{
					returns = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;
				}

				case (2844):
				{
					returns = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
					break;
				}

				// Pairs 2842/2841 and 2840/2839 form RunLiteralQuery's closing chain.
				case (2841):
				{
					returns = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				}

				case (2842):
				{
					returns = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolTableAtoms.FinishBlockSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
					break;
				}

				case (2839):
				{
					returns = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;
				}

				case (2840):
				{
					returns = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
					break;
				}

				// Pairs 2838/2837 and 2836/2835 form RunLiteralQuery's opening chain.
				case (2837):
				{
					returns = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					break;
				}

				case (2838):
				{
					// Here the start-block argument is the constant QueryAtoms.GetTypeHandleName,
					// not text derived from the call's arguments. No format or match runs for this
					// body.
					returns = Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolTableAtoms.StartBlockSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolTableAtoms.ProfilerSymbol)).apply(QueryAtoms.GetTypeHandleName.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					break;
				}

				case (2835):
				{
					returns = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					break;
				}

				case (2836):
				{
					returns = env.lookupVariable(SymbolTableAtoms.IsProfilingSymbolTableSymbol);
					break;
				}
			}
			return returns;
		}
		/// <summary>
		/// Binder for closure 3. A list of exactly three arguments is bound in a fresh frame: the
		/// first to RefSymbol, the second to NameSymbol, the third to ParamListSymbol. The frame
		/// starts from PairFrame.nil, so it holds only these three. Any other length gives
		/// theEmptyStream, which apply treats as a rejected call and routes to its fallback. On
		/// success the frame itself is returned; apply takes getHead() of it as the frame to
		/// adjoin.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConsArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 3)
			{
				// exp.car is read before exp advances, so the order of the three addBinding calls
				// fixes which position each symbol gets. For example, (r n p) binds RefSymbol to
				// r, NameSymbol to n and ParamListSymbol to p.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.RefSymbol, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.NameSymbol, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.ParamListSymbol, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closure 3, run in env extended with the three bound arguments. It opens a
		/// profiler block, defines ProfilerResultSymbol as the value of BuildAppendRelations,
		/// closes the block and returns that variable. Each step ends in forceAllSolutions because
		/// the streams are lazy. Forcing makes each step's side effects happen here, in this order,
		/// before the next step starts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAppendQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The profiling flag passes through ifinternalfunction(2860, 2859) and then (2862,
			// 2861); ifmethod lists what each label yields. The start-block message is sent only
			// when this chain reaches 2862.
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2860, 2859, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2862, 2861, this, env, globals)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolTableAtoms.ProfilerResultSymbol, BuildAppendRelations(env, globals))).forceAllSolutions();
			// Same shape as the opening chain, with 2868/2867 and 2870/2869. It runs after
			// ProfilerResultSymbol is defined, so the block encloses the BuildAppendRelations
			// call.
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2868, 2867, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2870, 2869, this, env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.ProfilerResultSymbol);
		}
		/// <summary>
		/// Computes closure 3's result in steps, each defining a variable in env that the next step
		/// reads. HandleSymbol is the answer to a GetHandle message sent to what GetTypeOf returns
		/// for RefSymbol's value. MethodIdSymbol is AddParamsToName applied to Name and ParamList.
		/// TypeHandleSymbol is GetComplexMethodHandle(StManager, Handle, MethodId), passed in turn
		/// through GetCompleteNameFirstOccurence, GetLeftSide and GetTypeHandleSt. Each definition
		/// is forced before the next one reads it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAppendRelations(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolTableAtoms.HandleSymbol, Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolTableAtoms.GetHandleSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(SymbolTableAtoms.GetTypeOfSymbol).apply(env.lookupVariable(SymbolTableAtoms.RefSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolTableAtoms.MethodIdSymbol, env.lookupVariable(SymbolTableAtoms.AddParamsToNameSymbol).apply(env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolTableAtoms.ParamListSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			// Writes a debug line made by StringAppend of GetComplexMethodHandlePrefix,
			// ShiftLeftSymbol, the MethodIdSymbol value and ShiftRightText, in that order. It has
			// to come after MethodIdSymbol is defined.
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(QueryAtoms.GetComplexMethodHandlePrefix.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, QueryAtoms.ShiftLeftSymbol.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolTableAtoms.MethodIdSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, QueryAtoms.ShiftRightText.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolTableAtoms.TypeHandleSymbol, env.lookupVariable(SymbolTableAtoms.GetTypeHandleStSymbol).apply(env.lookupVariable(SymbolTableAtoms.GetLeftSideSymbol).apply(env.lookupVariable(SymbolTableAtoms.GetCompleteNameFirstOccurenceSymbol).apply(env.lookupVariable(SymbolTableAtoms.GetComplexMethodHandleSymbol).apply(env.lookupVariable(SymbolTableAtoms.StManagerSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolTableAtoms.MethodIdSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// The returned stream is lazy. Equal(TypeHandle, ZeroInteger) goes through the
			// 2864/2863 step, which yields FALSE or TRUE, and then through the 2866/2865 step,
			// where 2866 asks IsFromUserSt about TypeHandle. Nothing is forced here; the caller
			// stores the stream under ProfilerResultSymbol.
			return env.lookupVariable(SymbolTableAtoms.EqualSymbol).apply(env.lookupVariable(SymbolTableAtoms.TypeHandleSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, QueryAtoms.ZeroInteger.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2864, 2863, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2866, 2865, this, env, globals));
		}
		/// <summary>
		/// Builds the start-block argument for closure 3. A quoted form of the symbols
		/// IsMethodOverrided, Ref, Name and ParamList is rendered by the function bound to
		/// FormatSymbol, and its first solution is matched as characters. On a match, the
		/// characters bound to FunctorCharsSymbol become a string that is returned. Otherwise the
		/// formatted value itself is returned through XSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveAppendResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Compound.nil.cross(consFunc, ...) puts nil first in the argument list, so the call
			// is Format(nil, QueryAtoms.TildeAString, quoted form). getHead() keeps only the first
			// solution.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp lvalue = env.lookupVariable(SymbolTableAtoms.FormatSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, QueryAtoms.TildeAString.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolTableAtoms.IsMethodOverridedSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolTableAtoms.RefSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolTableAtoms.NameSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolTableAtoms.ParamListSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable str;
			// Matching starts from an empty frame. The frame it yields is adjoined to env only so
			// that FunctorCharsSymbol can be read back.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((str = MatchStringPattern(lvalue, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Only the first match is used. For the character list Q ( f o o space a space b
				// ), where Q is QuoteChar, that match binds FunctorCharsSymbol to f o o and
				// FunctionParamsCharsSymbol to a space b. The later split, at the second space, is
				// never requested.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)str.getHead());
				// The cross here uses appendFunc instead of consFunc, so the segment's characters
				// are spliced into the argument list rather than passed as one argument. In the
				// example above, String builds text from f, o, o.
				return env.lookupVariable(SymbolTableAtoms.StringSymbol).apply(env.lookupVariable(SymbolTableAtoms.FunctorCharsSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else
			{
				// Fallback for a value that is not a StringAtom or does not fit the pattern. The
				// formatted value is bound to XSymbol in a fresh frame and then returned
				// unchanged.
				if ((str = AddResultBinding(lvalue, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)str.getHead());
					return env.lookupVariable(SymbolTableAtoms.XSymbol);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
			}
		}
		/// <summary>
		/// Binds its input to XSymbol in the frame it is given and returns that frame as the single
		/// solution. ResolveAppendResult passes PairFrame.nil, so the result holds only XSymbol. It
		/// performs no check, so it accepts any input.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddResultBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.XSymbol, expr));
			return cframe;
		}
		/// <summary>
		/// Entry to the pattern used by ResolveAppendResult. Only a StringAtom can match, and its
		/// characters go on as a list from toCharList. Any other value gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return MatchPrefixedPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the start of the character list: first QuoteChar, then an opening delimiter that
		/// MatchHeadElement accepts as OpenParenChar or OpenBracketChar. Through flatmap, each
		/// frame from that head match goes to label 14 in call, which runs MatchWholeSegment on the
		/// characters after the delimiter. An empty list, a list not starting with QuoteChar, or
		/// one holding only QuoteChar gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrefixedPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The nil test comes first so car is never read from an empty list.
			if (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(QueryAtoms.QuoteChar))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// exp.cdr, env and globals are captured in the state array now. The frame is not
				// captured, because it arrives later as call's arg.
				return MatchHeadElement(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the functor segment at the first character after the opening delimiter by passing
		/// the same list as both scan position and segment start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWholeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Finds the functor characters by trying each end point, shortest first. The segment
		/// covers iseg up to, but not including, exp. At each end point MatchAfterPrefix checks for
		/// a space followed by a matching parameter part. The first end point that works returns
		/// its solutions, followed lazily by those from later end points. If none works before the
		/// list runs out, the final call with exp at nil yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// lframe keeps the frame from before the FunctorCharsSymbol binding. A retry from a
			// later end point can then bind a new segment without the old one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame lframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable str = null;
			// iseg and exp start as the same cell, so the segment is empty at first. A functor of
			// zero characters is therefore tried first; it succeeds when a space directly follows
			// the delimiter.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.FunctorCharsSymbol, seg));
			// The increment moves exp and then calls setEnd on the segment already bound in
			// cframe, so the binding grows with the scan without making a new frame. Over f o o
			// space, the segment is empty, then f, then f o, then f o o when exp reaches the
			// space.
			for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, seg.setEnd(exp))
			{
				if ((str = MatchAfterPrefix(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Returning right after a hit keeps setEnd from changing the segment inside
					// the frame just matched. Promise 13 resumes the scan from exp.cdr with iseg,
					// lframe and a fresh segment, and it runs only if the consumer asks for more
					// solutions.
					return str.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 13, new object[]{exp, iseg, lframe, env, globals}));
				}
			}
			// Reached with exp at nil. MatchAfterPrefix then returns theEmptyStream, so text with
			// no space after the delimiter fails.
			return MatchAfterPrefix(exp, cframe, env, globals);
		}
		/// <summary>
		/// Requires one SpaceChar at the current position and starts the parameter segment right
		/// after it. With two spaces in a row, the first solution therefore starts its parameter
		/// part with the second space.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(QueryAtoms.SpaceChar))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchSegmentRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same scan as MatchSegmentFrom, for the parameter characters bound to
		/// FunctionParamsCharsSymbol. MatchSingleSegment accepts an end point only when exactly one
		/// character, a closing delimiter, remains. So the only end point that can succeed is the
		/// one just before the last character. Promise 12 still lets the search resume from
		/// exp.cdr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame lframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable str = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// As in MatchSegmentFrom, the segment is bound once and extended through setEnd. For a
			// space b ) it ends as a space b.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.FunctionParamsCharsSymbol, seg));
			for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, seg.setEnd(exp))
			{
				if ((str = MatchSingleSegment(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return str.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 12, new object[]{exp, iseg, lframe, env, globals}));
				}
			}
			// With exp at nil, MatchSingleSegment returns theEmptyStream, so a list that ends
			// without a closing delimiter fails.
			return MatchSingleSegment(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only on a one-element list, whose element must be a closing delimiter. An empty
		/// list, or any character after that element, gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchElementChoice(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Offers both closing delimiters as alternatives, interleaved. CloseParenChar is tried
		/// through MatchTrailingKeyword and CloseBracketChar through promise 11, which runs
		/// MatchLeadingKeyword. A character equal to neither yields no frame from either side.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementChoice(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame lframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable str = null;
			str =  MatchTrailingKeyword(  exp, cframe, env, globals);
			// exp and lframe are captured before anything runs, so the second alternative is
			// tested against the same frame as the first.
			return str.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new object[]{exp, lframe, env, globals}));
		}
		/// <summary>
		/// Succeeds with the frame unchanged when exp equals CloseBracketChar; otherwise gives
		/// theEmptyStream. Returning the frame itself counts as one solution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(QueryAtoms.CloseBracketChar))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Same test against CloseParenChar.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrailingKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(QueryAtoms.CloseParenChar))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Opening-delimiter choice. OpenParenChar is tested through MatchTertiaryKeyword,
		/// interleaved with OpenBracketChar through promise 10, which runs MatchSecondaryKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame lframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable str = null;
			str =  MatchTertiaryKeyword(  exp, cframe, env, globals);
			return str.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new object[]{exp, lframe, env, globals}));
		}
		/// <summary>
		/// Succeeds with the frame unchanged only when exp equals OpenBracketChar.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondaryKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(QueryAtoms.OpenBracketChar))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Succeeds with the frame unchanged only when exp equals OpenParenChar.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTertiaryKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(QueryAtoms.OpenParenChar))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Binder for closure 2. A list of exactly three arguments is bound to HandleSymbol,
		/// NameSymbol and ParamListSymbol, in that order. It differs from BindConsArgs only in
		/// binding HandleSymbol where that one binds RefSymbol. Other lengths give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAppendArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.HandleSymbol, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.NameSymbol, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.ParamListSymbol, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closure 2, with the same profiler bracket as RunAppendQuery. Labels 2852/2851
		/// and 2854/2853 open the block with ResolveSecondaryResult's value,
		/// BuildSecondaryRelations supplies ProfilerResultSymbol, and 2856/2855 and 2858/2857 close
		/// the block.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSecondaryQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2852, 2851, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2854, 2853, this, env, globals)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolTableAtoms.ProfilerResultSymbol, BuildSecondaryRelations(env, globals))).forceAllSolutions();
			// Runs only after ProfilerResultSymbol is defined, so the block spans the
			// BuildSecondaryRelations call.
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2856, 2855, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2858, 2857, this, env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.ProfilerResultSymbol);
		}
		/// <summary>
		/// Unlike BuildAppendRelations, HandleSymbol arrives as an argument instead of being
		/// derived from RefSymbol. MethodIdSymbol is defined as AddParamsToName(Name, ParamList)
		/// before the debug line that reads it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSecondaryRelations(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolTableAtoms.MethodIdSymbol, env.lookupVariable(SymbolTableAtoms.AddParamsToNameSymbol).apply(env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolTableAtoms.ParamListSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			// The debug text has the same shape as in BuildAppendRelations:
			// GetComplexMethodHandlePrefix, ShiftLeftSymbol, MethodId, ShiftRightText.
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(QueryAtoms.GetComplexMethodHandlePrefix.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, QueryAtoms.ShiftLeftSymbol.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolTableAtoms.MethodIdSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, QueryAtoms.ShiftRightText.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// The result is what WriteDebug returns for GetComplexMethodHandle(StManager, Handle,
			// MethodId). It is returned unforced for RunSecondaryQuery to store.
			return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.GetComplexMethodHandleSymbol).apply(env.lookupVariable(SymbolTableAtoms.StManagerSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolTableAtoms.HandleSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolTableAtoms.MethodIdSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Builds the start-block argument for closure 2. It works like ResolveAppendResult but
		/// formats the quoted symbols GetMethodHandleSt, Handle, Name and ParamList, and matches
		/// through the MatchStringSegment chain. The first match's FunctorCharsSymbol characters
		/// become a string; text that does not fit is returned unchanged through XSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSecondaryResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Format is called with nil, QueryAtoms.TildeAString and the quoted form, and
			// getHead() takes its first solution as the value to match.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp lvalue = env.lookupVariable(SymbolTableAtoms.FormatSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, QueryAtoms.TildeAString.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolTableAtoms.GetMethodHandleStSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolTableAtoms.HandleSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolTableAtoms.NameSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolTableAtoms.ParamListSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable str;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The pattern is the same as before: QuoteChar, an opening delimiter, functor
			// characters, a space, parameter characters, then a closing delimiter as the last
			// character.
			if ((str = MatchStringSegment(lvalue, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)str.getHead());
				return env.lookupVariable(SymbolTableAtoms.StringSymbol).apply(env.lookupVariable(SymbolTableAtoms.FunctorCharsSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else
			{
				// Fallback for a value that is not a StringAtom or does not fit the pattern; the
				// formatted value is returned as is.
				if ((str = AddFailureBinding(lvalue, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)str.getHead());
					return env.lookupVariable(SymbolTableAtoms.XSymbol);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
			}
		}
		/// <summary>
		/// Same as AddResultBinding: binds the input to XSymbol in the given frame and returns that
		/// frame. The fallback in ResolveSecondaryResult therefore has no failing case of its own.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddFailureBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.XSymbol, expr));
			return cframe;
		}
		/// <summary>
		/// Entry to ResolveSecondaryResult's pattern. Only a StringAtom reaches the character
		/// match; anything else gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return MatchCharSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires QuoteChar first, then an opening delimiter through MatchHeadAlternate. Each
		/// resulting frame goes to label 9, which starts the functor scan on the characters after
		/// the delimiter. An empty list, or one with nothing after QuoteChar, fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(QueryAtoms.QuoteChar))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The remaining list, env and globals are captured now; the frame comes in later
				// as call's arg.
				return MatchHeadAlternate(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the functor segment at the first character after the delimiter, with scan
		/// position and segment start both set to that list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentWithHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentInner(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Functor scan for this chain, shortest end point first, binding FunctorCharsSymbol. Each
		/// end point is accepted only if MatchMarkedTail finds a space and a valid parameter part
		/// after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentInner(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame lframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable str = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.FunctorCharsSymbol, seg));
			// setEnd grows the segment already bound in cframe as exp moves, so the binding always
			// ends at the current scan position.
			for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, seg.setEnd(exp))
			{
				if ((str = MatchMarkedTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Returns right after the first hit. Promise 8 resumes the scan one cell
					// further from lframe with a fresh segment, only if more solutions are asked
					// for.
					return str.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[]{exp, iseg, lframe, env, globals}));
				}
			}
			// With exp at nil this yields theEmptyStream, so text with no space after the functor
			// fails.
			return MatchMarkedTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// Requires SpaceChar at the current position, then scans the parameter characters that
		/// follow it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkedTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(QueryAtoms.SpaceChar))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchSegmentTailInner(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Parameter scan binding FunctionParamsCharsSymbol. An end point is accepted only when
		/// MatchSingleTail finds exactly one closing delimiter left.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTailInner(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame lframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable str = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.FunctionParamsCharsSymbol, seg));
			for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, seg.setEnd(exp))
			{
				if ((str = MatchSingleTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Promise 7 lets the parameter scan resume one cell further if the consumer
					// asks for more solutions.
					return str.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[]{exp, iseg, lframe, env, globals}));
				}
			}
			return MatchSingleTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only on a one-element list whose element is a closing delimiter.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchTailElement(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Closing-delimiter choice. CloseParenChar is tried through MatchFourthKeyword,
		/// interleaved with CloseBracketChar through promise 6, which runs MatchThirdKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame lframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable str = null;
			str =  MatchFourthKeyword(  exp, cframe, env, globals);
			return str.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[]{exp, lframe, env, globals}));
		}
		/// <summary>
		/// Succeeds with the frame unchanged only when exp equals CloseBracketChar.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(QueryAtoms.CloseBracketChar))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Succeeds with the frame unchanged only when exp equals CloseParenChar.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(QueryAtoms.CloseParenChar))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Opening-delimiter choice. OpenParenChar is tried through MatchSixthKeyword, interleaved
		/// with OpenBracketChar through promise 5, which runs MatchFifthKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame lframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable str = null;
			str =  MatchSixthKeyword(  exp, cframe, env, globals);
			return str.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[]{exp, lframe, env, globals}));
		}
		/// <summary>
		/// Succeeds with the frame unchanged only when exp equals OpenBracketChar.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(QueryAtoms.OpenBracketChar))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Succeeds with the frame unchanged only when exp equals OpenParenChar.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSixthKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(QueryAtoms.OpenParenChar))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Binder for closure 1. A list of exactly two arguments is bound to NameSymbol and
		/// ParamListSymbol; for example, (n p) gives NameSymbol n and ParamListSymbol p. One or
		/// three arguments give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.NameSymbol, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.ParamListSymbol, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closure 1. Labels 2844/2843 and 2846/2845 open the profiler block with
		/// EvaluateSingleQuery's value. BuildSingleRelations supplies ProfilerResultSymbol, and
		/// 2848/2847 and 2850/2849 close the block.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSingleRelation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2844, 2843, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2846, 2845, this, env, globals)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolTableAtoms.ProfilerResultSymbol, BuildSingleRelations(env, globals))).forceAllSolutions();
			// Runs after ProfilerResultSymbol is defined, so the block spans BuildSingleRelations.
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2848, 2847, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2850, 2849, this, env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolTableAtoms.ProfilerResultSymbol);
		}
		/// <summary>
		/// Computes closure 1's result without any handle. MethodIdSymbol comes from Name and
		/// ParamList, then a debug line is written, and the result is GetMethodHandle(StManager,
		/// MethodId) passed to WriteDebug.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSingleRelations(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolTableAtoms.MethodIdSymbol, env.lookupVariable(SymbolTableAtoms.AddParamsToNameSymbol).apply(env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolTableAtoms.ParamListSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			// This debug text starts with GetMethodHandlePrefix instead of the complex-method
			// prefix used by the other two builders.
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(QueryAtoms.GetMethodHandlePrefix.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, QueryAtoms.ShiftLeftSymbol.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolTableAtoms.MethodIdSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, QueryAtoms.ShiftRightText.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			// GetMethodHandle gets the two-element list (StManager, MethodId), one element fewer
			// than GetComplexMethodHandle gets elsewhere. The stream is returned unforced.
			return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.GetMethodHandleSymbol).apply(env.lookupVariable(SymbolTableAtoms.StManagerSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolTableAtoms.MethodIdSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Builds the start-block argument for closure 1 from the quoted symbols GetMethodHandleSt,
		/// Name and ParamList, matched through the MatchRemainderAtom chain. It returns the first
		/// match's FunctorCharsSymbol text, or the formatted value unchanged when the pattern
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The quoted form holds one symbol fewer than in the other two builders, since closure
			// 1 has no handle argument.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp lvalue = env.lookupVariable(SymbolTableAtoms.FormatSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, QueryAtoms.TildeAString.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolTableAtoms.GetMethodHandleStSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolTableAtoms.NameSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolTableAtoms.ParamListSymbol, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable str;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Same pattern as the other two chains, checked by its own set of Match* methods.
			if ((str = MatchRemainderAtom(lvalue, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)str.getHead());
				return env.lookupVariable(SymbolTableAtoms.StringSymbol).apply(env.lookupVariable(SymbolTableAtoms.FunctorCharsSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else
			{
				// Fallback: the formatted value is bound to XSymbol and returned unchanged.
				if ((str = AddRemainderBinding(lvalue, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)str.getHead());
					return env.lookupVariable(SymbolTableAtoms.XSymbol);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
			}
		}
		/// <summary>
		/// Same as AddResultBinding: binds the input to XSymbol and returns the frame, accepting
		/// any input.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddRemainderBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.XSymbol, expr));
			return cframe;
		}
		/// <summary>
		/// Entry to EvaluateSingleQuery's pattern. Only a StringAtom is matched character by
		/// character; anything else gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainderAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return MatchRemainderSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires QuoteChar, then an opening delimiter through MatchBodyHead. Each frame from
		/// that match goes to label 4 for the functor scan. An empty list, or one holding only
		/// QuoteChar, fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainderSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(QueryAtoms.QuoteChar))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The rest of the list, env and globals go into state; the frame arrives as call's
				// arg.
				return MatchBodyHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the functor segment right after the opening delimiter, with scan position and
		/// segment start the same.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchBodySegmentInner(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Functor scan binding FunctorCharsSymbol, shortest first. Each end point needs
		/// MatchBodyMarker to find a space and a full parameter part after it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodySegmentInner(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame lframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable str = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.FunctorCharsSymbol, seg));
			// setEnd extends the segment already bound in cframe, so the bound characters run from
			// iseg up to the current exp.
			for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, seg.setEnd(exp))
			{
				if ((str = MatchBodyMarker(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// After the first hit the loop stops. Promise 3 restarts one cell further from
					// lframe with a fresh segment if more solutions are requested.
					return str.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[]{exp, iseg, lframe, env, globals}));
				}
			}
			return MatchBodyMarker(exp, cframe, env, globals);
		}
		/// <summary>
		/// Requires SpaceChar at the current position before scanning the parameter characters.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(QueryAtoms.SpaceChar))
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return MatchBodyRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Parameter scan binding FunctionParamsCharsSymbol. Only the end point leaving exactly one
		/// closing delimiter can succeed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame lframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable str = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.FunctionParamsCharsSymbol, seg));
			for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, seg.setEnd(exp))
			{
				if ((str = MatchBodyLast(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Promise 2 resumes the parameter scan one cell further if the consumer asks
					// for more solutions.
					return str.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[]{exp, iseg, lframe, env, globals}));
				}
			}
			return MatchBodyLast(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only on a one-element list whose element is a closing delimiter.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyLast(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchBodyElement(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Closing-delimiter choice. CloseParenChar is tried through MatchBodyFirstKeyword,
		/// interleaved with CloseBracketChar through promise 1, which runs MatchBodyKeyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame lframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable str = null;
			str =  MatchBodyFirstKeyword(  exp, cframe, env, globals);
			return str.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[]{exp, lframe, env, globals}));
		}
		/// <summary>
		/// Succeeds with the frame unchanged only when exp equals CloseBracketChar.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(QueryAtoms.CloseBracketChar))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Succeeds with the frame unchanged only when exp equals CloseParenChar.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyFirstKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(QueryAtoms.CloseParenChar))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Opening-delimiter choice. OpenParenChar is tried through MatchBodyAlternate, interleaved
		/// with OpenBracketChar through promise 0, which runs MatchBodyLiteral.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame lframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable str = null;
			str =  MatchBodyAlternate(  exp, cframe, env, globals);
			return str.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[]{exp, lframe, env, globals}));
		}
		/// <summary>
		/// Succeeds with the frame unchanged only when exp equals OpenBracketChar.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(QueryAtoms.OpenBracketChar))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Succeeds with the frame unchanged only when exp equals OpenParenChar.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyAlternate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(QueryAtoms.OpenParenChar))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Binder for closure 0. It accepts exactly one argument, tested as a non-nil list with a
		/// nil tail, and binds it to NameSymbol. An empty list, or two or more arguments, give
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp !=  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTableAtoms.NameSymbol, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of closure 0. It writes a debug line and defines ProfilerResultSymbol as
		/// ZeroInteger. Then it opens a profiler block (2836/2835, 2838/2837) and assigns
		/// GetTypeHandle(StManager, Name) to that variable. Finally it closes the block (2840/2839,
		/// 2842/2841) and returns what WriteDebug yields for the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunLiteralQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The debug text is StringAppend of GetTypeHandlePrefix and NameSymbol's value.
			env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.StringAppendSymbol).apply(QueryAtoms.GetTypeHandlePrefix.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolTableAtoms.ProfilerResultSymbol, QueryAtoms.ZeroInteger)).forceAllSolutions();
			// The block label is the constant GetTypeHandleName, so unlike the other bodies no
			// format-and-match step runs before the block opens.
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2836, 2835, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2838, 2837, this, env, globals)).forceAllSolutions();
			// setVariable assigns the variable defined just above with ZeroInteger. The
			// GetTypeHandle call runs inside the profiler block, between the two chains.
			env.setVariable(SymbolTableAtoms.ProfilerResultSymbol, env.lookupVariable(SymbolTableAtoms.GetTypeHandleSymbol).apply(env.lookupVariable(SymbolTableAtoms.StManagerSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolTableAtoms.NameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
			// Closes the block after the assignment has been forced.
			env.lookupVariable(SymbolTableAtoms.IsProfilingSymbol).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2840, 2839, this, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(2842, 2841, this, env, globals)).forceAllSolutions();
			// Unlike the other bodies, this returns WriteDebug applied to the one-element list
			// (ProfilerResult), not a plain lookup of the variable.
			return env.lookupVariable(SymbolTableAtoms.WriteDebugSymbol).apply(env.lookupVariable(SymbolTableAtoms.ProfilerResultSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Resumes deferred matching steps for the GenericPromise and GenericInternalFunction
		/// objects created in this class. label picks the step, and state holds the values captured
		/// when the object was made, in the order they were listed. Labels 0, 1, 5, 6, 10 and 11
		/// test the second delimiter alternative. Labels 2, 3, 7, 8, 12 and 13 resume a segment
		/// scan one cell past state[0]. Labels 4, 9 and 14 continue after an opening delimiter,
		/// with the frame taken from arg.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returns = null;
			switch (label)
			{
				// Label 0, from MatchBodyHead: the OpenBracketChar alternative, tested on state[0]
				// with frame state[1].
				case (0):
				{
					returns = MatchBodyLiteral((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				}

				// Label 1, from MatchBodyElement: the CloseBracketChar alternative.
				case (1):
				{
					returns = MatchBodyKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				}

				// Label 2, from MatchBodyRest: resumes the parameter scan at state[0].cdr, so the
				// next solution ends one character further. iseg and the pre-binding frame come
				// from state[1] and state[2].
				case (2):
				{
					returns = MatchBodyRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				}

				// Label 3, from MatchBodySegmentInner: resumes the functor scan, which is where
				// solutions beyond the first split come from. For Q ( f o o space a space b ), it
				// continues past the first space and next yields functor f o o space a with
				// parameters b.
				case (3):
				{
					returns = MatchBodySegmentInner(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				}

				// Label 4, from MatchRemainderSegment's flatmap. arg is a frame from the
				// opening-delimiter match, cast to Frame, and state[0] is the list after that
				// delimiter.
				case (4):
				{
					returns = MatchBodySegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				}

				// Labels 5 to 9 play the same roles for the ResolveSecondaryResult chain: 5 is the
				// OpenBracketChar alternative, 6 the CloseBracketChar alternative, 7 the parameter
				// resume, 8 the functor resume and 9 the scan start after the delimiter.
				case (5):
				{
					returns = MatchFifthKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				}

				case (6):
				{
					returns = MatchThirdKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				}

				case (7):
				{
					returns = MatchSegmentTailInner(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				}

				case (8):
				{
					returns = MatchSegmentInner(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				}

				case (9):
				{
					returns = MatchSegmentWithHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				}

				// Labels 10 to 14 play the same roles for the ResolveAppendResult chain: 10
				// OpenBracketChar, 11 CloseBracketChar, 12 parameter resume, 13 functor resume, 14
				// scan start.
				case (10):
				{
					returns = MatchSecondaryKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				}

				case (11):
				{
					returns = MatchLeadingKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				}

				case (12):
				{
					returns = MatchSegmentRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				}

				case (13):
				{
					returns = MatchSegmentFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				}

				case (14):
				{
					returns = MatchWholeSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				}
			}
			return returns;
		}
		/// <summary>
		/// Called when the closure is invoked. closureid selects a binder that checks the argument
		/// count and binds the arguments. On success the body runs in env extended with that frame.
		/// env is the environment given to the constructor, so variables resolve from the closure's
		/// creation scope plus the new frame.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returns = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bound = null;
			// Each case leaves bound as either a frame or theEmptyStream. The body runs only when
			// a frame comes back; theEmptyStream falls through to the check below.
			switch (closureid)
			{
				// Closure 3 takes three arguments through BindConsArgs and runs RunAppendQuery.
				case (3):
				{
					bound = BindConsArgs(args, env, globals);
					if (bound != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						returns = RunAppendQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bound.getHead()), globals);
					}
					break;
				}

				// Closure 2 takes three arguments through BindAppendArgs and runs
				// RunSecondaryQuery.
				case (2):
				{
					bound = BindAppendArgs(args, env, globals);
					if (bound != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						returns = RunSecondaryQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bound.getHead()), globals);
					}
					break;
				}

				// Closure 1 takes two arguments through BindPairFrame and runs RunSingleRelation.
				case (1):
				{
					bound = BindPairFrame(args, env, globals);
					if (bound != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						returns = RunSingleRelation(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bound.getHead()), globals);
					}
					break;
				}

				// Closure 0 takes one argument through BindSingleArg and runs RunLiteralQuery.
				case (0):
				{
					bound = BindSingleArg(args, env, globals);
					if (bound != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						returns = RunLiteralQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bound.getHead()), globals);
					}
					break;
				}
			}
			// Fallback for an argument list the selected binder rejected. The outcome depends on
			// exp, the second parameter.
			if (bound == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// This is a reference comparison, not equalp. Only that exact CallXOperatorSymbol
				// object gives theEmptyStream, meaning no solutions.
				if ((object)exp == (object)SymbolTableAtoms.CallXOperatorSymbol)
				{
					returns = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// Any other SymbolAtom passed as exp becomes the call's result unchanged.
					returns = exp;
				}
				else
				{
					// Any other exp, including null, throws UnknownErrorException with exp's text,
					// or "Out of the language" when exp is null. The apply calls written in this
					// file pass null as exp, so a RelationClosure reached that way with a wrong
					// argument count throws with that message.
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
				}
			}
			return returns;
		}
	}
}
