/*
 * For id 0, this closure binds exactly three arguments to the hash table, global sender and unit
 * code names in a new frame, then evaluates a fixed body in that scope. The body wraps two
 * evaluations in optional profiling. ifmethod supplies the value for each numbered branch that
 * EvaluateBody passes to ifinternalfunction, and these branches open and close profiler blocks
 * around the work. Argument lists of any other length fall back to returning the expression itself
 * when it is a symbol.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_bxu_dpogmjdut_norrerex
{
    public class ListTransformClosure : ClosureAtom
    {
        /// <summary>
        /// Set at construction; apply switches on it, and only 0 has a body here.
        /// </summary>
        private int closureid = 0;

        public ListTransformClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// When binding fails, the result depends on exp: the CallX operator yields the empty
        /// stream, any other symbol is returned unchanged, and anything else throws, with "Out of
        /// the language" as the message when exp is null. Example: with two arguments and exp a
        /// SymbolAtom, apply returns exp without evaluating anything.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable bindings = null;
            int cid = closureid;
            switch(cid)
            {
            case 0:
                bindings = BindArguments ( args , env, globals );
                // A successful bind yields a Frame as the stream head, and the body runs in env
                // extended by that frame so the three names resolve there.
                if(bindings != KStream.theEmptyStream)
                	 result = EvaluateBody ( env.adjoin((Frame)bindings.getHead()) ,  globals );
                break;
            }
            if(bindings == KStream.theEmptyStream)
                if(exp == KnownSymbols.CallXOperatorSymbol)
                    result = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    result = exp;
                else throw new UnknownErrorException((exp == null ? "Out of the language":exp.ToString()));
            return result;
        }

        /// <summary>
        /// Supplies the value for each numbered branch of EvaluateBody's conditionals. Labels come
        /// in pairs (3505/3506, 3507/3508, 3509/3510, 3511/3512) matching the ifinternalfunction
        /// constructions there, and any unknown label returns null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable result = null;
            switch (label)
            {
            case 3511:
                result = Globals.TRUE;
                break;
            case 3512:
                // Closes the profiler block by executing FinishBlock on the profiler with no
                // arguments.
                result = MUtils.theexecuting(new Compound(KnownSymbols.FinishBlockSymbol,Compound.nil), env.lookupVariable(KnownSymbols.ProfilerSymbol)).apply(Compound.nil,null,globals);
                break;
            case 3509:
                result = Globals.FALSE;
                break;
            case 3510:
                result = env.lookupVariable(KnownSymbols.IsProfilingEnvironmentsSymbol);
                break;
            case 3507:
                result = Globals.TRUE;
                break;
            case 3508:
                // Opens a profiler block, passing a one-element list that holds the environments
                // name.
                result = MUtils.theexecuting(new Compound(KnownSymbols.StartBlockSymbol,Compound.nil), env.lookupVariable(KnownSymbols.ProfilerSymbol)).apply(KnownStrings.EnvironmentsAwtName.cross(Compound.consFunc, Compound.nil), null, globals);
                break;
            case 3505:
                result = Globals.FALSE;
                break;
            case 3506:
                result = env.lookupVariable(KnownSymbols.IsProfilingEnvironmentsSymbol);
                break;
            default:
                break;
            }
            return result;
        }

        public Flowable BindArguments(Compound exp, Environment env, Globals globals)
        {
            Frame frm = PairFrame.nil;
            // Arguments are bound in order: the first to HashTable, the second to GlobalSender,
            // the third to UnitCode. Any other length, including an empty list, returns the empty
            // stream, which apply treats as a failed bind.
            if (exp.Length() == 3) {				
                frm = frm.addBinding(new Binding(KnownSymbols.HashTableSymbol,exp.car));
                exp = exp.cdr;
                frm = frm.addBinding(new Binding(KnownSymbols.GlobalSenderSymbol,exp.car));
                exp = exp.cdr;
                frm = frm.addBinding(new Binding(KnownSymbols.UnitCodeSymbol,exp.car));
                exp = exp.cdr;
                return frm;
            }
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateBody(Environment env, Globals globals)
        {
            // Reads IsProfiling; the 3506/3505 pair picks between IsProfilingEnvironments and
            // FALSE, and the 3508/3507 pair picks between starting a profiler block and plain
            // TRUE.
            env.lookupVariable(KnownSymbols.IsProfilingSymbol).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3506,3505,this,env,globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3508,3507,this,env,globals)).forceAllSolutions();
            // Evaluates a SetInfo form, built from the hash table and global sender, in the
            // ChangeUnitEnv environment; this runs before the unit code is evaluated in that same
            // environment.
            env.lookupVariable(KnownSymbols.EvalSymbol).apply(KnownSymbols.SetInfoSymbol.apply(env.lookupVariable(KnownSymbols.HashTableSymbol).cross(Compound.consFunc, env.lookupVariable(KnownSymbols.GlobalSenderSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(KnownSymbols.ChangeUnitEnvSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();
            // The unit code's value is stored under Result so that it outlives the closing
            // profiling step and can be returned after it.
            env.defineVariable(KnownSymbols.ResultSymbol, env.lookupVariable(KnownSymbols.EvalSymbol).apply(env.lookupVariable(KnownSymbols.UnitCodeSymbol).cross(Compound.consFunc, env.lookupVariable(KnownSymbols.ChangeUnitEnvSymbol).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
            // Mirrors the opening check: 3510/3509 reads the profiling condition again, and
            // 3512/3511 either finishes the block or yields TRUE.
            env.lookupVariable(KnownSymbols.IsProfilingSymbol).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3510,3509,this,env,globals)).flatmap(new Zenletia.Kablok.Runtime.utils.ifinternalfunction(3512,3511,this,env,globals)).forceAllSolutions();
            return env.lookupVariable(KnownSymbols.ResultSymbol);
        }
    }
}
