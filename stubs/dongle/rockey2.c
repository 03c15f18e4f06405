/*
 * 替代品（stand-in）：USB 加密锁驱动库 ROCKEY2.DLL。
 * 本机没有加密锁，也没有它的驱动。这里的每个函数都回答“没有找到加密锁”，
 * GreenDog 因此走它自己的“未插锁”路径；不生成任何锁号或注册码。
 */
#define RY2ERR_NO_SUCH_DEVICE 0xA0100001

int RY2_Find(void)
{
    return 0;
}

int RY2_Open(int mode, unsigned int uid, unsigned int *hid)
{
    return (int)RY2ERR_NO_SUCH_DEVICE;
}

int RY2_GenUID(int handle, unsigned int *uid, const char *seed, int isProtect)
{
    return (int)RY2ERR_NO_SUCH_DEVICE;
}

int RY2_Read(int handle, int block_index, void *buffer512)
{
    return (int)RY2ERR_NO_SUCH_DEVICE;
}

int RY2_Write(int handle, int block_index, void *buffer512)
{
    return (int)RY2ERR_NO_SUCH_DEVICE;
}

void RY2_Close(int handle)
{
}
