/*
 * Maps each integer label to the value for one step of an evaluated conditional. Labels 37 to 84
 * form twelve consecutive groups of four. Each group yields FALSE, the environment's
 * IsProfilingEnvironments binding, TRUE, and then a call on the profiler bound in the environment.
 * The groups alternate between a StartBlock call and a FinishBlock call. Nothing is cached between
 * calls, so every profiler call re-reads the profiler from whichever environment is passed in.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Maps
{
	public partial class com_ms_wfc_ui_MessageBox_show : ClosureAtom
	{
		/// <summary>
		/// The label picks the branch. Counting from 37, a label whose remainder mod 4 is 1 gives
		/// FALSE, remainder 2 gives the profiling-flag lookup, remainder 3 gives TRUE, and
		/// remainder 0 gives a profiler call. For example, 38 mod 4 is 2, so label 38 returns the
		/// flag.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			// Stays null for any label outside 37 to 84, so callers receive null rather than an
			// exception for an unknown label.
			Flowable result = null;
			// The cases are listed in descending group order, but each label is matched exactly,
			// so their order has no effect on the result.
			switch (label)
			{
				case 83:
					result = Globals.TRUE;
					break;
				case 84:
					// For call labels, (label - 40) / 4 decides the operation. It is even for
					// StartBlock and odd for FinishBlock. Label 84 gives (84 - 40) / 4 = 11, which
					// is odd, so it finishes a block. FinishBlock is applied to the empty list,
					// and the null second argument is passed through unchanged.
					result = MUtils.theexecuting(new Compound(AtomTables.MapSymbols.FinishBlockSymbol, (Compound) Compound.nil), env.lookupVariable(AtomTables.MapSymbols.ProfilerSymbol)).apply((Compound) Compound.nil, null, globals);
					break;
				case 81:
					result = Globals.FALSE;
					break;
				case 82:
					// This reads the flag from the supplied environment at call time. Rebinding
					// IsProfilingEnvironmentsSymbol between calls therefore changes the result.
					result = env.lookupVariable(AtomTables.MapSymbols.IsProfilingEnvironmentsSymbol);
					break;
				case 79:
					result = Globals.TRUE;
					break;
				case 80:
					// Label 40 gives (40 - 40) / 4 = 0, which is even, so it starts a block.
					// Unlike FinishBlock, StartBlock receives a one-element argument list, built
					// by combining StartBlockArgument with nil through Compound.consFunc.
					result = MUtils.theexecuting(new Compound(AtomTables.MapSymbols.StartBlockSymbol, (Compound) Compound.nil), env.lookupVariable(AtomTables.MapSymbols.ProfilerSymbol)).apply(AtomTables.AtomConstants.StartBlockArgument.cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				case 77:
					result = Globals.FALSE;
					break;
				case 78:
					result = env.lookupVariable(AtomTables.MapSymbols.IsProfilingEnvironmentsSymbol);
					break;
				case 75:
					result = Globals.TRUE;
					break;
				case 76:
					result = MUtils.theexecuting(new Compound(AtomTables.MapSymbols.FinishBlockSymbol, (Compound) Compound.nil), env.lookupVariable(AtomTables.MapSymbols.ProfilerSymbol)).apply((Compound) Compound.nil, null, globals);
					break;
				case 73:
					result = Globals.FALSE;
					break;
				case 74:
					result = env.lookupVariable(AtomTables.MapSymbols.IsProfilingEnvironmentsSymbol);
					break;
				case 71:
					result = Globals.TRUE;
					break;
				case 72:
					// Label 72 gives (72 - 40) / 4 = 8, so this is a StartBlock call. It uses the
					// same argument list as every other StartBlock case.
					result = MUtils.theexecuting(new Compound(AtomTables.MapSymbols.StartBlockSymbol, (Compound) Compound.nil), env.lookupVariable(AtomTables.MapSymbols.ProfilerSymbol)).apply(AtomTables.AtomConstants.StartBlockArgument.cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				case 69:
					result = Globals.FALSE;
					break;
				case 70:
					result = env.lookupVariable(AtomTables.MapSymbols.IsProfilingEnvironmentsSymbol);
					break;
				case 67:
					result = Globals.TRUE;
					break;
				case 68:
					result = MUtils.theexecuting(new Compound(AtomTables.MapSymbols.FinishBlockSymbol, (Compound) Compound.nil), env.lookupVariable(AtomTables.MapSymbols.ProfilerSymbol)).apply((Compound) Compound.nil, null, globals);
					break;
				case 65:
					result = Globals.FALSE;
					break;
				case 66:
					result = env.lookupVariable(AtomTables.MapSymbols.IsProfilingEnvironmentsSymbol);
					break;
				case 63:
					result = Globals.TRUE;
					break;
				case 64:
					// Label 64 gives (64 - 40) / 4 = 6, which is even, so this is a StartBlock
					// call.
					result = MUtils.theexecuting(new Compound(AtomTables.MapSymbols.StartBlockSymbol, (Compound) Compound.nil), env.lookupVariable(AtomTables.MapSymbols.ProfilerSymbol)).apply(AtomTables.AtomConstants.StartBlockArgument.cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				case 61:
					result = Globals.FALSE;
					break;
				case 62:
					result = env.lookupVariable(AtomTables.MapSymbols.IsProfilingEnvironmentsSymbol);
					break;
				case 59:
					result = Globals.TRUE;
					break;
				case 60:
					result = MUtils.theexecuting(new Compound(AtomTables.MapSymbols.FinishBlockSymbol, (Compound) Compound.nil), env.lookupVariable(AtomTables.MapSymbols.ProfilerSymbol)).apply((Compound) Compound.nil, null, globals);
					break;
				case 57:
					result = Globals.FALSE;
					break;
				case 58:
					result = env.lookupVariable(AtomTables.MapSymbols.IsProfilingEnvironmentsSymbol);
					break;
				case 55:
					result = Globals.TRUE;
					break;
				case 56:
					result = MUtils.theexecuting(new Compound(AtomTables.MapSymbols.StartBlockSymbol, (Compound) Compound.nil), env.lookupVariable(AtomTables.MapSymbols.ProfilerSymbol)).apply(AtomTables.AtomConstants.StartBlockArgument.cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				case 53:
					result = Globals.FALSE;
					break;
				case 54:
					result = env.lookupVariable(AtomTables.MapSymbols.IsProfilingEnvironmentsSymbol);
					break;
				case 51:
					result = Globals.TRUE;
					break;
				case 52:
					// Label 52 gives (52 - 40) / 4 = 3, which is odd, so this is a FinishBlock
					// call with no arguments.
					result = MUtils.theexecuting(new Compound(AtomTables.MapSymbols.FinishBlockSymbol, (Compound) Compound.nil), env.lookupVariable(AtomTables.MapSymbols.ProfilerSymbol)).apply((Compound) Compound.nil, null, globals);
					break;
				case 49:
					result = Globals.FALSE;
					break;
				case 50:
					result = env.lookupVariable(AtomTables.MapSymbols.IsProfilingEnvironmentsSymbol);
					break;
				case 47:
					result = Globals.TRUE;
					break;
				case 48:
					result = MUtils.theexecuting(new Compound(AtomTables.MapSymbols.StartBlockSymbol, (Compound) Compound.nil), env.lookupVariable(AtomTables.MapSymbols.ProfilerSymbol)).apply(AtomTables.AtomConstants.StartBlockArgument.cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				case 45:
					result = Globals.FALSE;
					break;
				case 46:
					result = env.lookupVariable(AtomTables.MapSymbols.IsProfilingEnvironmentsSymbol);
					break;
				case 43:
					result = Globals.TRUE;
					break;
				case 44:
					result = MUtils.theexecuting(new Compound(AtomTables.MapSymbols.FinishBlockSymbol, (Compound) Compound.nil), env.lookupVariable(AtomTables.MapSymbols.ProfilerSymbol)).apply((Compound) Compound.nil, null, globals);
					break;
				case 41:
					result = Globals.FALSE;
					break;
				case 42:
					result = env.lookupVariable(AtomTables.MapSymbols.IsProfilingEnvironmentsSymbol);
					break;
				case 39:
					result = Globals.TRUE;
					break;
				case 40:
					// This is the lowest call label, 40, and the first StartBlock of the sequence.
					result = MUtils.theexecuting(new Compound(AtomTables.MapSymbols.StartBlockSymbol, (Compound) Compound.nil), env.lookupVariable(AtomTables.MapSymbols.ProfilerSymbol)).apply(AtomTables.AtomConstants.StartBlockArgument.cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				case 37:
					result = Globals.FALSE;
					break;
				case 38:
					// Label 38 is the lowest flag lookup and shares the same environment
					// dependency as every other flag case.
					result = env.lookupVariable(AtomTables.MapSymbols.IsProfilingEnvironmentsSymbol);
					break;
			}
			// The result is either a shared TRUE or FALSE object, the bound variable's value as
			// stored, the profiler call's return value, or null.
			return result;
		}
	}
}
