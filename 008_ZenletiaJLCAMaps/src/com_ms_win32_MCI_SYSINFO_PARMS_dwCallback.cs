/*
 * Rewrites a field-access expression into a result built from the accessed object and the
 * CallbackField constant. Match first tries MatchFieldAccess, which checks the functor and passes
 * the operands to BindFieldAccess. The frame it returns is adjoined to the environment and read by
 * RewriteFieldAccess. Input that fails that check or has the wrong operand count falls through to
 * MatchAny and yields Compound.nil.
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
    public class com_ms_win32_MCI_SYSINFO_PARMS_dwCallback : ClosureAtom
    {
        public com_ms_win32_MCI_SYSINFO_PARMS_dwCallback(Environment env)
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
			Sexp s155 = env.lookupVariable(MapSymbols.Variables.Arguments).getHead();
			Flowable o0;
			Frame s150 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// A failed match is signalled by returning the KStream.theEmptyStream object itself,
			// which is why this test compares references.
			if((object)(o0=MatchFieldAccess(s155, s150, env,globals))!=(object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(object) o0.getHead());
				return RewriteFieldAccess(env,globals);
			}
			else if((object)(o0=MatchAny(s155, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env,globals))!=(object)KStream.theEmptyStream)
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

		public Flowable RewriteFieldAccess(Environment env,Globals globals)
		{
			// PreludeFunction runs on TargetVariable first; its solutions are forced and the
			// returned stream is discarded.
			env.lookupVariable(MapSymbols.Variables.PreludeFunction).apply(env.lookupVariable(MapSymbols.Variables.TargetVariable).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), null, globals).forceAllSolutions();
			// ResultFunction receives MemberFunction's value for the bound ObjectVariable,
			// followed by the constant CallbackField.
			return env.lookupVariable(MapSymbols.Variables.ResultFunction).apply(
				env.lookupVariable(MapSymbols.Variables.MemberFunction).apply(
					env.lookupVariable(MapSymbols.Variables.ObjectVariable).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil),
					null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) MapSymbols.Constants.CallbackField).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)),
				null, globals);
		}

		public Flowable MatchFieldAccess(Sexp exp, Frame cframe,Environment env,Globals globals)
		{
            Sexp i0;
			// A non-null result counts as a match, and its cdr drops the head so BindFieldAccess
			// sees only the operands.
			if((object)(i0=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MapSymbols.Variables.FieldAccessFunctor))!=null)
				return BindFieldAccess(((Compound)(object) i0).cdr, cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable BindFieldAccess(Compound exp, Frame cframe,Environment env,Globals globals)
		{
			// Exactly two operands are required. For operands (o m), ObjectVariable is bound to o
			// and MemberVariable to m. With one or three operands the empty stream comes back, and
			// Match moves on to MatchAny.
			if(exp.Length()==2)
			{
				cframe = cframe.addBinding(new Binding(MapSymbols.Variables.ObjectVariable, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MapSymbols.Variables.MemberVariable, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

        #endregion Methods


    }
}
