/*
 * Implements a closure that the Kablok evaluator applies to an argument list. It binds that list
 * to ArgsVariable and tests its head in two steps. phase1 accepts the head only when
 * WfeHelper.wfeFunctorCheckExpression returns non-null for it against DataFunctor, and bind then
 * requires exactly two remaining elements, putting them in a frame under TargetVariable and
 * TypeVariable. On a match, apply adjoins that frame to the environment and runs body, which
 * forces both import calls and then passes the FieldAccessFunction result for the target, together
 * with CbSizeField, to ResultFunction. A head that fails the match falls back to relation_compile,
 * and if that also yields the empty stream the call returns Globals.FALSE.
 */
namespace Zenletia.JLCA.Maps
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using MapSymbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.MapSymbols;
    public class com_ms_win32_NONCLIENTMETRICS_cbSize : ClosureAtom
    {
        /// <summary>
        /// The env given here goes to the ClosureAtom base, and apply later hands this.env to mmpat
        /// as the environment to extend.
        /// </summary>
        public com_ms_win32_NONCLIENTMETRICS_cbSize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env): base(env)
        {
        }
        /// <summary>
        /// The evaluator calls this entry point. mmpat receives ArgsVariable, the incoming args and
        /// this.env, and the environment it returns is the one every later step reads ArgsVariable
        /// from.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(MapSymbols.Symbols.ArgsVariable,args,this.env);
            return com_ms_win32_NONCLIENTMETRICS_cbSize_apply(env,globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable com_ms_win32_NONCLIENTMETRICS_cbSize_apply(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The matchers below examine only getHead() of the ArgsVariable value.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(MapSymbols.Symbols.ArgsVariable).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Each matcher step signals failure by returning KStream.theEmptyStream, so success is
            // a reference inequality test against it. The first alternative that gives anything
            // else wins, and later ones are not tried.
            if(((object)(result = com_ms_win32_NONCLIENTMETRICS_cbSizeData_phase1(head,frame,env,globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // The head of the matcher's result is cast to Frame and adjoined, so the
                // TargetVariable and TypeVariable bindings made in bind are what body looks up.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead()));
                return com_ms_win32_NONCLIENTMETRICS_cbSize_body(env,globals);
            }
            else if(((object)(result = com_ms_win32_NONCLIENTMETRICS_cbSize_relation_compile(head,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // This is the fallback alternative. relation_compile is handed PairFrame.nil, and
                // when its result is not the empty stream the call evaluates to Compound.nil
                // without running body.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)result.getHead()));
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            else
            {
                // Neither alternative matched, so the closure reports failure with Globals.FALSE
                // rather than an empty list.
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Returns the frame it was given without reading expr, env or globals. Whether apply takes
        /// its fallback branch therefore depends only on how the PairFrame.nil passed in compares
        /// by reference with KStream.theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable com_ms_win32_NONCLIENTMETRICS_cbSize_relation_compile(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable com_ms_win32_NONCLIENTMETRICS_cbSize_body(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Each import call builds its argument by crossing the FirstImport or SecondImport
            // value with Compound.consFunc and Compound.nil, then applies the ImportFunction value
            // to it. forceAllSolutions runs the call to completion and its result is discarded, so
            // both imports finish, in this order, before the field access below.
            env.lookupVariable(MapSymbols.Symbols.ImportFunction).apply(env.lookupVariable(MapSymbols.Symbols.FirstImport).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals).forceAllSolutions();
            env.lookupVariable(MapSymbols.Symbols.ImportFunction).apply(env.lookupVariable(MapSymbols.Symbols.SecondImport).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals).forceAllSolutions();
            // FieldAccessFunction is applied to the TargetVariable value crossed onto
            // Compound.nil. Its result is then crossed with consFunc onto a list built from
            // CbSizeField, and that combined argument goes to ResultFunction, whose result is the
            // closure's value.
            return env.lookupVariable(MapSymbols.Symbols.ResultFunction).apply(env.lookupVariable(MapSymbols.Symbols.FieldAccessFunction).apply(env.lookupVariable(MapSymbols.Symbols.TargetVariable).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MapSymbols.Constants.CbSizeField).cross(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable com_ms_win32_NONCLIENTMETRICS_cbSizeData_phase1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A non-null return is cast to Compound and its cdr, the elements after the first,
            // goes to bind. A null return becomes the empty stream, so apply moves on to its
            // fallback.
            if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MapSymbols.Symbols.DataFunctor))) != null))
            {
                return com_ms_win32_NONCLIENTMETRICS_cbSizeData_bind(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr,cframe,env,globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable com_ms_win32_NONCLIENTMETRICS_cbSizeData_bind(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Example: if phase1 passes the cdr (x T), Length() is 2, so x is bound to
            // TargetVariable and T to TypeVariable. A cdr of (x) or (x T y) gives the empty stream
            // and adds no bindings.
            if((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MapSymbols.Symbols.TargetVariable,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                // Advancing to the cdr puts the second element at car for the next binding.
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MapSymbols.Symbols.TypeVariable,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                exp = exp.cdr;
                // The frame, now holding two bindings added onto the caller's cframe, is itself
                // the success value that apply checks.
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
