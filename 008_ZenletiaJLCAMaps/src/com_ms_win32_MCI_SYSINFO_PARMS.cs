/*
 * Builds a replacement for one matched argument from a type reference. apply gets an environment
 * from MUtils.mmpat, and Match takes the head of the Arguments value and tries the match routines
 * in order. On the first success, Match adjoins the frame that routine returns to the environment,
 * and RewriteTypeReference builds the result.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using MapSymbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.MapSymbols;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_MCI_SYSINFO_PARMS : ClosureAtom
    {
        public com_ms_win32_MCI_SYSINFO_PARMS(Environment env)
            : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment matched = null;
            matched = MUtils.mmpat(MapSymbols.Variables.Arguments, args, env);
            return Match(matched, globals);
        }

        #region Methods
        
        public Flowable Match(Environment env,Globals globals)
		{
			Sexp s1 = env.lookupVariable(MapSymbols.Variables.Arguments).getHead();
			Flowable o0;
			// MatchTypeReference returns the PairFrame.nil it is given. This branch is therefore
			// taken unless that frame is the very object KStream.theEmptyStream, since the test
			// compares references.
			if((object)(o0=MatchTypeReference(s1, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env,globals))!=(object)KStream.theEmptyStream)
			{
				// The frame is adjoined before rewriting so the rewrite's lookups see any bindings
				// the match added.
				env = env.adjoin((Frame)(object) o0.getHead());
				return RewriteTypeReference(env,globals);
			}
			else if((object)(o0=MatchAny(s1, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env,globals))!=(object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object) o0.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}

		public Flowable MatchAny(Sexp expr, Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}

		public Flowable RewriteTypeReference(Environment env,Globals globals)
		{
			// PreludeFunction runs on TargetVariable, with all its solutions forced and the stream
			// discarded, before any part of the result is built.
			env.lookupVariable(MapSymbols.Variables.PreludeFunction).apply(env.lookupVariable(MapSymbols.Variables.TargetVariable).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			// ResultFunction receives TypeFunction's value for DefaultTypeFunction called with an
			// empty argument list, followed by the constant SysInfoParmsType.
			return env.lookupVariable(MapSymbols.Variables.ResultFunction).apply(
				env.lookupVariable(MapSymbols.Variables.TypeFunction).apply(
					env.lookupVariable(MapSymbols.Variables.DefaultTypeFunction).apply((Compound) Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil),
					null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) MapSymbols.Constants.SysInfoParmsType).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)),
				null, globals);
		}

		public Flowable MatchTypeReference(Sexp expr, Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}

        #endregion Methods


    }
}
