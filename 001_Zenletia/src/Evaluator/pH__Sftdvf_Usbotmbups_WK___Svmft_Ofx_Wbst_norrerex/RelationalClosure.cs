/*
 * Implements four relational procedures in one closure class. apply picks a body by closureid,
 * matches the argument list against that body's pattern to build a binding frame, and then
 * evaluates the body in the closure environment extended with that frame. Matching is built from
 * stream steps: helpers return either a frame or KStream.theEmptyStream, alternatives are joined
 * with interleave and followed with flatmap, and each deferred step is a GenericPromise or
 * GenericInternalFunction that comes back into call with an integer label and a state array.
 * Bodies call procedures looked up by symbol in the environment, and ifinternalfunction objects
 * send two-way choices back into ifmethod by label. Ids 0 and 1 rebuild a bag of epair entries
 * into NewVarCountersDecls or NewVarCountersLocal, id 2 splits one string around a trailing run of
 * characters matching the ten atoms CharZeroAtom to CharNineAtom (the digit atoms below), and id 3
 * builds a name from a base name and an index.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Ofx_Wbst_norrerex
{
	/// <summary>
	/// A ClosureAtom whose behaviour is chosen by closureid. The base class supplies env, the
	/// environment the closure was created in; every body runs in env adjoined with the frame
	/// produced by matching. The class is also its own continuation target: call and ifmethod are
	/// switch tables keyed by the numbers given to GenericPromise, GenericInternalFunction and
	/// ifinternalfunction. A new step therefore needs both a label at the construction site and a
	/// matching case, or the continuation lands in the wrong step.
	/// </summary>
	public class RelationalClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Runs one arm of a two-way choice. Each ifinternalfunction built in this class carries
		/// two of these labels plus an environment and globals, and the choice between the two
		/// labels is made inside ifinternalfunction. The labels come in pairs: 3597/3598 and
		/// 3599/3600 choose which counter variable receives a rebuilt bag, 3603/3604 which counter
		/// is read, 3601/3602 between SegmentFirst and Void, and 3605/3606 between calling
		/// GetNewVar2 with the next index and registering the built name.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Returned as is, null, for a label that has no case below.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flw = null;
			
			switch (label)
			{
				
				// Calls GetNewVar2 with Name, Index + 1 and the Type elements, where appendFunc
				// splices the Type segment's elements into the argument list instead of nesting
				// them as one list. For Name n, Index 4 and Type holding x y the call is
				// GetNewVar2(n, 5, x, y).
				case 3605: 
					flw = env.lookupVariable(SymbolNames.GetNewVar2Symbol).apply(env.lookupVariable(SymbolNames.NameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.PlusSymbol).apply(env.lookupVariable(SymbolNames.IndexSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CommonAtoms.OneAtom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.TypeSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
					break;
				
				// The other arm of the choice made in DefineSegmentGoal: runs the two updates and
				// returns Id(NewName).
				case 3606: 
					flw = RunAppendedGoals(env, globals);
					break;
				
				// Labels 3603 and 3604 return the current value of NewVarCountersDecls or
				// NewVarCountersLocal. RunAppendedGoals passes whichever one is chosen as the last
				// argument of UpdateNewVar.
				case 3603: 
					flw = env.lookupVariable(SymbolNames.NewVarCountersDeclsSymbol);
					break;
				
				case 3604: 
					flw = env.lookupVariable(SymbolNames.NewVarCountersLocalSymbol);
					break;
				
				// Labels 3601 and 3602 are the two arms of the EmptySegment test in
				// RunAppendedGoals: SegmentFirst applied to the Type elements, or Void called with
				// no arguments. The result becomes the second argument of AddNewVar.
				case 3601: 
					flw = env.lookupVariable(SymbolNames.SegmentFirstSymbol).apply(env.lookupVariable(SymbolNames.TypeSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
					break;
				
				case 3602: 
					flw = env.lookupVariable(SymbolNames.VoidSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
					break;
				
				// Labels 3599 and 3600 serve closure 1 and assign Bag(Segment1..., Epair(Name,
				// NewNumber), Segment2...) to the Decls or Local counter variable. The matched
				// epair therefore keeps its position, its number is replaced by NewNumber, and
				// OldNumber is not used. Example: Segment1 holding (epair a 1), Name b, NewNumber
				// 7 and an empty Segment2 give Bag called on (epair a 1) and Epair(b, 7).
				case 3599: 
					flw = env.setVariable(SymbolNames.NewVarCountersDeclsSymbol, env.lookupVariable(SymbolNames.BagSymbol).apply(env.lookupVariable(SymbolNames.Segment1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolNames.EpairSymbol).apply(env.lookupVariable(SymbolNames.NameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.NewNumberSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.Segment2Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
					break;
				
				// Same bag as label 3599, written to NewVarCountersLocal instead of
				// NewVarCountersDecls.
				case 3600: 
					flw = env.setVariable(SymbolNames.NewVarCountersLocalSymbol, env.lookupVariable(SymbolNames.BagSymbol).apply(env.lookupVariable(SymbolNames.Segment1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, env.lookupVariable(SymbolNames.EpairSymbol).apply(env.lookupVariable(SymbolNames.NameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.NewNumberSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.Segment2Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
					break;
				
				// Labels 3597 and 3598 serve closure 0: the new value is Bag(Epair(Name,
				// NewNumber), Content...), so the new entry goes before every element of the
				// matched bag. 3597 writes NewVarCountersDecls and 3598 writes
				// NewVarCountersLocal. Example: Content holding (epair a 1), Name b and NewNumber
				// 7 give Bag called on Epair(b, 7) and (epair a 1).
				case 3597: 
					flw = env.setVariable(SymbolNames.NewVarCountersDeclsSymbol, env.lookupVariable(SymbolNames.BagSymbol).apply(env.lookupVariable(SymbolNames.EpairSymbol).apply(env.lookupVariable(SymbolNames.NameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.NewNumberSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.ContentSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
					break;
				
				// Same bag as label 3597, written to NewVarCountersLocal.
				case 3598: 
					flw = env.setVariable(SymbolNames.NewVarCountersLocalSymbol, env.lookupVariable(SymbolNames.BagSymbol).apply(env.lookupVariable(SymbolNames.EpairSymbol).apply(env.lookupVariable(SymbolNames.NameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.NewNumberSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.ContentSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
					break;
				}
			return flw;
		}

		/// <summary>
		/// Argument matcher for closure 3. The list must hold at least two elements, bound as Name
		/// and Index, and any further elements form the Type segment. It returns the frame itself,
		/// since a frame is a one-solution Flowable, or the empty stream when fewer than two
		/// arguments are given. For example, arguments (n 0) bind Type to an empty segment, while
		/// (n) alone fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Bindings start from the empty PairFrame, and the code keeps the frame returned by
			// each addBinding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Each argument is bound exactly as passed in, cast to Flowable.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.NameSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.IndexSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// Whatever remains after the two fixed elements, nil included, becomes the Type
			// segment.
			return BindRestArgs(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// SegmentAtom(exp, nil) spans from exp to the end of the list, so Type covers every
			// remaining argument. This step cannot fail, so the returned frame is always a
			// solution.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.TypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Body of closure 3. It first defines NewName as StringAppend(Name, NumberToString(Index))
		/// in env and forces that call, so the definition exists before anything reads NewName. It
		/// then compares GetVarHandle(NewName) with ZeroAtom through Equal and branches through
		/// ifinternalfunction: label 3606 runs RunAppendedGoals and label 3605 calls GetNewVar2
		/// with Index + 1. With Index 2, the 3605 arm passes 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSegmentGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolNames.NewNameSymbol, env.lookupVariable(SymbolNames.StringAppendSymbol).apply(env.lookupVariable(SymbolNames.NameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.NumberToStringSymbol).apply(env.lookupVariable(SymbolNames.IndexSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
			// The Equal stream is flatmapped, so the chosen arm runs once for each value it
			// yields. env already holds the NewName definition made just above.
			return env.lookupVariable(SymbolNames.EqualSymbol).apply(env.lookupVariable(SymbolNames.GetVarHandleSymbol).apply(env.lookupVariable(SymbolNames.NewNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CommonAtoms.ZeroAtom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3606, 3605, this, env, globals));
		}
		/// <summary>
		/// Arm 3606 of DefineSegmentGoal. It runs two updates in order and then returns the stream
		/// of Id(NewName). Both updates are forced with forceAllSolutions, so their effects have
		/// taken place before the Id call is built.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAppendedGoals(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// AddNewVar receives NewName and, as its second argument, the result of flatmapping
			// EmptySegment(Type...) through labels 3601/3602.
			env.lookupVariable(SymbolNames.AddNewVarSymbol).apply(env.lookupVariable(SymbolNames.NewNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.EmptySegmentSymbol).apply(env.lookupVariable(SymbolNames.TypeSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3602, 3601, this, env, globals)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
			// UpdateNewVar receives Name, Index + 1 and the counter chosen from InsideFunction
			// through labels 3603/3604. For example, Name v and Index 2 give (v, 3, counter).
			env.lookupVariable(SymbolNames.UpdateNewVarSymbol).apply(env.lookupVariable(SymbolNames.NameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.PlusSymbol).apply(env.lookupVariable(SymbolNames.IndexSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CommonAtoms.OneAtom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.InsideFunctionSymbol).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3604, 3603, this, env, globals)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
			// Only this call's stream is returned. The two forced calls above add nothing to the
			// result.
			return env.lookupVariable(SymbolNames.IdSymbol).apply(env.lookupVariable(SymbolNames.NewNameSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Argument matcher for closure 2: exactly one argument, which must be a StringAtom.
		/// ConvertStringExpr splits the string into Segment1 and Digits bindings, and label 25
		/// passes each resulting frame to MatchSingleton with the remaining arguments, which
		/// rejects it if anything follows the string. An empty argument list gives the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The state array holds exp.cdr, env and globals in that order, and call case 25
				// reads them by those positions.
				return ConvertStringExpr(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 25, new object[]{exp.cdr, env, globals}));
			}
			// Reached only with no arguments at all.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only when no element is left. The caller passes the remaining
		/// arguments here, so any non-nil remainder means the call had extra arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleton(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// A non-string argument fails at once with the empty stream. A string is turned into a
		/// list of character atoms and split by ExpandCharList.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertStringExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
				return ExpandCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the split search with the segment start and the current position both at the head
		/// of the character list, so Segment1 begins empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return InterleaveGoals(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Finds each split of the character list into Segment1 and a tail that ChainGoals accepts.
		/// It walks exp forward with the Segment1 atom spanning from iseg up to exp. At the first
		/// position where ChainGoals yields anything, it returns those results interleaved with a
		/// promise (label 24) that resumes the search one element later, so later positions are
		/// tried only on demand. For characters a, b, 1, 2, where only 1 and 2 match digit atoms,
		/// the first solution has Segment1 = a b and Digits = 1 2, and the promised one has
		/// Segment1 = a b 1 and Digits = 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// mtemp keeps the frame from before this call's Segment1 binding, so the deferred
			// retry binds its own fresh segment instead of placing a second Segment1 over this
			// one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame mtemp = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ans = null;
			// The segment atom is shared with the frame, and setEnd moves its end as the loop
			// advances. Because the method returns at the first success, the atom held by a
			// yielded frame stops moving at that point.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Segment1Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));
			// The loop advances exp first and then moves the segment end to the new exp, keeping
			// Segment1 equal to the elements from iseg up to, but not including, exp.
			for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segment.setEnd(exp))
			{
				
				// ChainGoals gets the frame that holds the Segment1 binding. The promise captures
				// exp itself, not exp.cdr, and case 24 takes the cdr.
				if ((ans = ChainGoals(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return ans.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 24, new object[]{exp, iseg, mtemp, env, globals}));
			}
			// Reached only when exp is nil, and ChainGoals returns the empty stream for nil.
			return ChainGoals(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts a tail whose first element matches a digit atom (through SolveSexpSegment), then
		/// hands the rest to SolveEach through label 23. The state array stores exp.cdr as the
		/// remaining list and exp as the start of the Digits segment, so Digits begins at the first
		/// matched character and always holds at least one. A nil tail gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The flatmap runs SolveEach once for each frame of the match. With the digit
				// atoms each match returns the frame unchanged.
				return SolveSexpSegment(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, new object[]{exp.cdr, exp, env, globals}));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Extends the Digits segment over the rest of the list one element at a time. It succeeds
		/// only when every remaining element matches a digit atom, in which case FinishList ends
		/// with exp nil. Digits spans from iseg up to exp, and setEnd moves its end after each
		/// step. When a match yields a single frame, the loop carries on with it in place.
		/// Otherwise label 22 continues each frame by calling SolveEach again with the same iseg,
		/// so the new Digits atom still starts at the first digit.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveEach(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ans = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom digits = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.DigitsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) digits));
			// The loop header has no advance step. exp moves inside the body only after a
			// successful match, and setEnd then records the new end.
			for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; digits.setEnd(exp))
			{
				if ((ans = SolveSexp(exp.car, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// With a single frame the loop continues directly. The flatmap path does the
					// same work separately for each frame of a larger stream.
					if (ans.isSingletonStream())
						cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) ans.getHead();
					else
						return ans.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 22, new object[]{exp, iseg, env, globals}));
				}
				else
					return FinishList(exp, cframe, env, globals);
			}
			// Reached with exp nil after the last element matched, so FinishList returns the
			// current frame.
			return FinishList(exp, cframe, env, globals);
		}
		/// <summary>
		/// SolveSexp and SolveSexpSegment both test one element against the ten digit atoms. They
		/// differ only in which promise chain they start: MatchPattern10 with labels 21 down to 13,
		/// or MatchPattern20 with labels 12 down to 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return InterleaveSexpGoal(exp, cframe, env, globals);
		}
		/// <summary>
		/// Used for the first character of the Digits run; SolveSexp handles the characters after
		/// it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveSexpSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return InterleaveWithMatch(exp, cframe, env, globals);
		}
		/// <summary>
		/// Ends a match: the frame is a solution only if the whole list has been consumed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Tries exp against CharZeroAtom through MatchPattern10 and interleaves that result with a
		/// promise (label 21) for the next alternative. Labels 21 down to 14 each test one more
		/// atom and defer the next, and label 13 ends with MatchPattern01 on CharNineAtom, so all
		/// ten alternatives are reached lazily. Every alternative returns the frame unchanged on a
		/// match, so no binding is added.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSexpGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The promise captures this same frame with exp, so every later alternative tests the
			// same element against the same frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame mtemp = cframe;
			return MatchPattern10(exp, cframe, env, globals).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 21, new object[]{exp, mtemp, env, globals}));
		}
		/// <summary>
		/// Last alternative of the chain started by InterleaveSexpGoal, reached through label 13.
		/// No promise follows it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern01(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A failed equalp yields the empty stream. A match passes the frame on unchanged as a
			// single solution.
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CommonAtoms.CharNineAtom))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// MatchPattern02 to MatchPattern09 have this same shape, each with one atom, and are
		/// reached through labels 14 to 21 of call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern02(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CommonAtoms.CharEightAtom))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern03(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CommonAtoms.CharSevenAtom))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern04(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CommonAtoms.CharSixAtom))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern05(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CommonAtoms.CharFiveAtom))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern06(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CommonAtoms.CharFourAtom))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern07(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CommonAtoms.CharThreeAtom))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern08(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CommonAtoms.CharTwoAtom))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern09(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CommonAtoms.CharOneAtom))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// First alternative tried by InterleaveSexpGoal, called directly rather than through a
		/// label.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern10(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CommonAtoms.CharZeroAtom))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// The same ten-way test as InterleaveSexpGoal, used on the first character of the Digits
		/// run. MatchPattern20 on CharZeroAtom runs first, then labels 12 down to 5 each try one
		/// atom and defer the next, and label 4 finishes with MatchPattern11 on CharNineAtom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame mtemp = cframe;
			// mtemp and exp are captured so the deferred alternatives see the same element and
			// frame.
			return MatchPattern20(exp, cframe, env, globals).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 12, new object[]{exp, mtemp, env, globals}));
		}
		/// <summary>
		/// Last alternative of the InterleaveWithMatch chain, reached through label 4 with no
		/// promise after it. MatchPattern12 to MatchPattern19 fill labels 5 to 12.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern11(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CommonAtoms.CharNineAtom))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern12(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CommonAtoms.CharEightAtom))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern13(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CommonAtoms.CharSevenAtom))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern14(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CommonAtoms.CharSixAtom))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern15(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CommonAtoms.CharFiveAtom))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern16(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CommonAtoms.CharFourAtom))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern17(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CommonAtoms.CharThreeAtom))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern18(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CommonAtoms.CharTwoAtom))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern19(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CommonAtoms.CharOneAtom))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// First alternative of InterleaveWithMatch, called directly.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern20(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CommonAtoms.CharZeroAtom))
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return cframe;
		}
		/// <summary>
		/// Body of closure 2. It calls UpdateNewVar with StringType over the Segment1 elements and
		/// Plus(StringToNumber(StringType over the Digits elements), OneAtom), where appendFunc
		/// splices each segment's elements in as separate arguments. With Segment1 = a b and Digits
		/// = 1 2, the arguments are StringType(a, b) and Plus(StringToNumber(StringType(1, 2)),
		/// OneAtom). The UpdateNewVar stream is returned directly instead of being forced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAppendSearch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolNames.UpdateNewVarSymbol).apply(env.lookupVariable(SymbolNames.StringTypeSymbol).apply(env.lookupVariable(SymbolNames.Segment1Symbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(SymbolNames.PlusSymbol).apply(env.lookupVariable(SymbolNames.StringToNumberSymbol).apply(env.lookupVariable(SymbolNames.StringTypeSymbol).apply(env.lookupVariable(SymbolNames.DigitsSymbol).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CommonAtoms.OneAtom).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Argument matcher for closure 1. It takes exactly three arguments: Name, NewNumber, and a
		/// third that CheckFunctorExpr must accept as a bag containing an epair for Name. Fewer or
		/// more arguments give the empty stream before the bag is examined.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.NameSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.NewNumberSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// Requires a third element that is also the last. A fourth argument makes exp.cdr
			// non-nil, and the match fails.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return CheckFunctorExpr(exp.car, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns null to reject exp for the Bag functor. Otherwise its
		/// result is reassigned to exp and cast to Compound so that its cdr, the elements after the
		/// head, can be searched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.BagSymbol)) != null)
				return ExpandArgList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Begins the search with Segment1 empty at the head of the bag's element list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandArgList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return InterleaveArgs(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// The same left-to-right split search as InterleaveGoals, but over the bag's elements.
		/// Segment1 takes the elements before a position where SolveFirstArg finds a matching
		/// epair, and a promise (label 2) resumes from the next position. Each epair whose first
		/// part equals Name therefore yields its own frame, with its own Segment1, OldNumber and
		/// Segment2. Example: elements (epair a 1) and (epair b 2) with Name b give Segment1 =
		/// (epair a 1), OldNumber 2 and an empty Segment2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Kept so the deferred retry starts from the frame without this call's Segment1
			// binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame mtemp = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ans = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Segment1Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));
			for (; exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segment.setEnd(exp))
			{
				
				// On the first position that matches, its frames are merged with the lazily
				// resumed search instead of waiting for all positions.
				if ((ans = SolveFirstArg(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					return ans.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[]{exp, iseg, mtemp, env, globals}));
			}
			// exp is nil here, and SolveFirstArg gives the empty stream for nil.
			return SolveFirstArg(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches one element as an epair for Name and then, through label 1, binds everything
		/// after it as Segment2. The state array holds exp.cdr, env and globals in the order case 1
		/// reads them.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveFirstArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return CheckSecondFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindRestSegmentAtom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Segment2 to the whole remaining list, which may be empty. This step cannot fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Segment2Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Rejects an element that wfeFunctorCheckExpression does not accept for the Epair functor.
		/// Otherwise the epair's arguments go to MatchBindingPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.EpairSymbol)) != null)
				return MatchBindingPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The epair must have exactly two arguments, and the first must be equalp to the value
		/// already bound to Name. The second is bound as OldNumber without any check. A wrong
		/// length or a different name gives the empty stream, so only entries for Name match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				// getBinding depends on BindThreeArgs having bound Name in this frame earlier.
				if (!cframe.getBinding(SymbolNames.NameSymbol).firstValue().equalp(exp.car))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				exp = exp.cdr;
				// OldNumber is bound in the frame but is not read by the 3599/3600 bodies, which
				// write NewNumber in its place.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.OldNumberSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				
				return cframe;
			}
			
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of closure 1. It flatmaps over InsideFunction's value and lets ifinternalfunction
		/// pick label 3599 or 3600, which store the rebuilt bag in NewVarCountersDecls or
		/// NewVarCountersLocal.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveWithAdjoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolNames.InsideFunctionSymbol).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3600, 3599, this, env, globals));
		}
		/// <summary>
		/// Argument matcher for closure 0. It has the same three-argument shape as BindThreeArgs,
		/// except that the bag's elements are taken whole as Content instead of being searched for
		/// an epair, so any accepted bag matches, even an empty one.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArgsAndCheck(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.NameSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.NewNumberSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return CheckFunctorHead(exp.car, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Rejects a third argument that wfeFunctorCheckExpression does not accept for the Bag
		/// functor. Otherwise the elements after the head go to ExpandTailArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.BagSymbol)) != null)
				return ExpandTailArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTailArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindTailSegment(exp, exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// Content covers the whole element list, and this step cannot fail.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ContentSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Body of closure 0. It works like SolveWithAdjoin, except that labels 3597 and 3598 put
		/// Epair(Name, NewNumber) before the Content elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAdjoined(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolNames.InsideFunctionSymbol).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3598, 3597, this, env, globals));
		}
		
		/// <summary>
		/// Continuation dispatcher for GenericPromise and GenericInternalFunction. label selects
		/// the step, and state holds the values captured when the continuation was built, by
		/// position. arg is the incoming value: a frame for the flatmap cases, and ignored by the
		/// promise cases. Each case must cast the state entries in the same order in which the
		/// construction site placed them in the array.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ans = null;
			
			switch (label)
			{
				
				// Labels 0, 3, 26 and 27 finish the Call-X path of apply. Each takes the head of
				// the incoming stream as a frame, adjoins it to the closure's own env and runs the
				// body of closure 0, 1, 2 or 3 respectively. The adjoined environment goes through
				// the static InternalFunction.addjoinresult, which every such case overwrites, and
				// state holds only globals.
				case 0: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					ans = SolveAdjoined(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				// Follows a matched epair: arg is the frame with OldNumber bound, and state[0],
				// the rest of the bag, becomes Segment2.
				case 1: 
					ans = BindRestSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				// Resumes InterleaveArgs one element further on, from the saved frame mtemp and
				// the original segment start.
				case 2: 
					ans = InterleaveArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				case 3: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					ans = SolveWithAdjoin(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				// Labels 4 to 12 walk the alternatives of InterleaveWithMatch. Each tests one atom
				// against state[0] and, except label 4, interleaves a promise for the next lower
				// label with the same four-entry state.
				case 4: 
					ans = MatchPattern11(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 5: 
					ans = MatchPattern12(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])}));
					break;
				
				case 6: 
					ans = MatchPattern13(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])}));
					break;
				
				case 7: 
					ans = MatchPattern14(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])}));
					break;
				
				case 8: 
					ans = MatchPattern15(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])}));
					break;
				
				case 9: 
					ans = MatchPattern16(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])}));
					break;
				
				case 10: 
					ans = MatchPattern17(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])}));
					break;
				
				case 11: 
					ans = MatchPattern18(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])}));
					break;
				
				case 12: 
					ans = MatchPattern19(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])}));
					break;
				
				// Labels 13 to 21 do the same for InterleaveSexpGoal, and the chain ends at label
				// 13 with no further promise.
				case 13: 
					ans = MatchPattern01(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 14: 
					ans = MatchPattern02(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 13, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])}));
					break;
				
				case 15: 
					ans = MatchPattern03(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 14, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])}));
					break;
				
				case 16: 
					ans = MatchPattern04(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 15, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])}));
					break;
				
				case 17: 
					ans = MatchPattern05(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 16, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])}));
					break;
				
				case 18: 
					ans = MatchPattern06(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 17, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])}));
					break;
				
				case 19: 
					ans = MatchPattern07(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 18, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])}));
					break;
				
				case 20: 
					ans = MatchPattern08(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 19, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])}));
					break;
				
				case 21: 
					ans = MatchPattern09(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 20, new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])}));
					break;
				
				// Labels 22 and 23 both continue SolveEach with arg as the frame: 22 comes from
				// SolveEach itself and 23 from ChainGoals. Each carries the remaining list and the
				// start of Digits in state.
				case 22: 
					ans = SolveEach(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				case 23: 
					ans = SolveEach(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					break;
				
				// Resumes InterleaveGoals at the next split position from the saved frame.
				case 24: 
					ans = InterleaveGoals(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
					break;
				
				// Checks that no argument follows the string in closure 2's argument list.
				case 25: 
					ans = MatchSingleton(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				case 26: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					ans = RunAppendSearch(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				case 27: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					ans = DefineSegmentGoal(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				}
			return ans;
		}
		
		/// <summary>
		/// Chooses which of the four bodies apply runs, and is set only by the constructor.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// env goes to the base ClosureAtom, where the bodies and call read it; cid selects the
		/// body.
		/// </summary>
		public RelationalClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Entry point. For closure ids 0 to 3 it first matches args into a frame stream. If
		/// matching succeeds and exp is anything other than CallXOperatorSymbol, only the head
		/// frame is used and the body runs at once. With CallXOperatorSymbol, every frame goes
		/// through flatmap to that body's call label, so each match produces its own results. For
		/// the a b 1 2 string of closure 2, the direct path uses only Segment1 = a b, while the
		/// Call-X path also runs the body for a b 1.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable answer = null;
			// Holds the matcher's result, which is compared with the empty stream after the switch
			// to decide what happens on failure.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
			
			switch (closureid)
			{
				
				case 3: 
				{
					cframe = BindPairArgs(args, env, globals);
					// The else below pairs with the inner exp test, so both branches run only when
					// matching produced something.
					if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						if (exp != SymbolNames.CallXOperatorSymbol)
						{
							// The body runs in env adjoined with a single frame, the head of the
							// matcher's stream.
							answer = DefineSegmentGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()), globals);
						}
						else
							answer = cframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 27, new object[]{globals}));
					
					break;
				}
				
				
				// Closure 2: EvalSequence matches, RunAppendSearch is the body, and label 26 is
				// used on the Call-X path.
				case 2: 
				{
					cframe = EvalSequence(args, env, globals);
					if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						if (exp != SymbolNames.CallXOperatorSymbol)
						{
							answer = RunAppendSearch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()), globals);
						}
						else
							answer = cframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 26, new object[]{globals}));
					
					break;
				}
				
				
				// Closure 1: BindThreeArgs matches, SolveWithAdjoin is the body, and label 3 is
				// used on the Call-X path.
				case 1: 
				{
					cframe = BindThreeArgs(args, env, globals);
					if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						if (exp != SymbolNames.CallXOperatorSymbol)
						{
							answer = SolveWithAdjoin(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()), globals);
						}
						else
							answer = cframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{globals}));
					
					break;
				}
				
				
				// Closure 0: BindTwoArgsAndCheck matches, SolveAdjoined is the body, and label 0
				// is used on the Call-X path.
				case 0: 
				{
					cframe = BindTwoArgsAndCheck(args, env, globals);
					if (cframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						if (exp != SymbolNames.CallXOperatorSymbol)
						{
							answer = SolveAdjoined(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.getHead()), globals);
						}
						else
							answer = cframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{globals}));
					
					break;
				}
				}
			// On a failed match the Call-X path gets an empty stream. Otherwise a SymbolAtom exp
			// is returned as the answer itself, and any other exp raises UnknownErrorException
			// with exp's text, or "Out of the language" when exp is null.
			if (cframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if (exp == SymbolNames.CallXOperatorSymbol)
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					answer = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
			// After a successful match this is the body's stream, or the Call-X flatmap over every
			// frame.
			return answer;
		}
	}
}
