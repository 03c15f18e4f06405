# 生成运行目录中随程序提供的数据：工程管理/localdb.jrzl、Library.jrzl、NewEngineering.jrzl（每次删除后按
# 同目录的 SQL 重建），工程管理/BAK/ 目录，以及 MainPro.ini。模板库中表格模板的内容取自
# templates/<TempletTableID>.xml，gzip 压缩后写入 TempletTable.TempletTableObject。
# 用法：python3 mkdata.py <输出目录>
import gzip
import os
import shutil
import sqlite3
import sys

HERE = os.path.dirname(os.path.abspath(__file__))


def build(sql_name, db_path):
    if os.path.exists(db_path):
        os.remove(db_path)
    con = sqlite3.connect(db_path)
    # 页大小与程序连接字符串中的 Page Size 相同，资料压缩（VACUUM）时不再改换
    con.execute('pragma page_size=32768')
    with open(os.path.join(HERE, sql_name), encoding='utf-8') as f:
        con.executescript(f.read())
    return con


def main(out):
    folder = os.path.join(out, '工程管理')
    os.makedirs(os.path.join(folder, 'BAK'), exist_ok=True)
    for name in ('localdb', 'NewEngineering'):
        build(name + '.sql', os.path.join(folder, name + '.jrzl')).close()
    con = build('Library.sql', os.path.join(folder, 'Library.jrzl'))
    for (tid,) in con.execute('select TempletTableID from TempletTable').fetchall():
        path = os.path.join(HERE, 'templates', '%s.xml' % tid)
        if os.path.exists(path):
            with open(path, 'rb') as f:
                blob = gzip.compress(f.read(), mtime=0)
            con.execute('update TempletTable set TempletTableObject=? where TempletTableID=?', (blob, tid))
    con.commit()
    con.close()
    shutil.copyfile(os.path.join(HERE, 'MainPro.ini'), os.path.join(out, 'MainPro.ini'))


if __name__ == '__main__':
    if len(sys.argv) != 2:
        sys.exit('用法：python3 mkdata.py <输出目录>')
    main(sys.argv[1])
