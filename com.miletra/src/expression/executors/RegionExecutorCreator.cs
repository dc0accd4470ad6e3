/*
 * Factory callback building a RegionExecutor from the global context, master dimensions and loop
 * dimensions.
 */
namespace com.miletra.expression.executors
{
    public delegate RegionExecutor RegionExecutorCreator(ExprGlobalContext context, com.miletra.expression.common.DimensionSet masterDimensions, com.miletra.expression.common.DimensionSet loopDimensions);
}
